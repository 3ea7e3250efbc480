/*
 * Each frame, drives Animator parameters from input. The horizontal axis's sign sets paired left
 * and right bools, and holding W chooses which state bool and float get set.
 */
using UnityEngine;
public class Start: MonoBehaviour
{
	private Animator ani;
	private float t;
	 
	void Awake ()
	{
		ani=GetComponent<Animator>();
	}
	 

	void Update ()
	{
		AnimatorStateInfo stateInfo=ani.GetCurrentAnimatorStateInfo(0);
		
		
		t=Input.GetAxis("Horizontal");//取得数  
		
		// Clamping keeps t within [-0.5, 0.5].
		if(t>0.50f)  
		{  
			t = 0.50f;  
		}  
		else if(t<-0.50f)  
		{  
			t = -0.50f;  
		}  
		
		// An input of exactly zero clears both bools of each pair.
		if(t>0)  
		{  
			ani.SetBool("n2l", false);  
			ani.SetBool("n2r", true);  
		}  
		else if(t<0)  
		{  
			ani.SetBool("n2r", false);  
			ani.SetBool("n2l", true);  
		}  
		else  
		{  
			ani.SetBool("n2r", false);  
			ani.SetBool("n2l", false);  
		}  
		
		if (t>0) {
			ani.SetBool("s2l", false);  
			ani.SetBool("s2r", true);  
		} else if (t<0) {  
			ani.SetBool("s2r", false);  
			ani.SetBool("s2l", true);  
		} else {  
			ani.SetBool("s2r", false);  
			ani.SetBool("s2l", false);  
		}  
		
		
		// For example, an axis value of -0.8 clamps to -0.5, so i is -0.005 and the float gets
		// 0.005.
		float i=0.01f* t;   
		
		if (Input.GetKey(KeyCode.W))//按下W时  
		{  
			ani.SetBool("n2s", true);   
			ani.SetFloat("s2lf", Mathf.Abs(i));
			
		} else {  
			ani.SetBool("n2s", false);   
			ani.SetFloat("n2lf", Mathf.Abs(i));
		} 
	}	
}
