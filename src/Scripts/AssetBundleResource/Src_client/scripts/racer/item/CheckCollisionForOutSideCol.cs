using UnityEngine;

/// <summary>
/// Has no logic. Unity still calls the empty Start and Update.
/// </summary>
public class CheckCollisionForOutSideCol : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
	}

	// Update is called once per frame
	private void Update()
	{
	}
}
