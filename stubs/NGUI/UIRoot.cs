// Stand-in for NGUI's UIRoot: marks the top of a UI tree; lays nothing out.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
