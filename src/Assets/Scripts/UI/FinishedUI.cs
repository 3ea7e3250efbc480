using UnityEngine;

public class FinishedUI : MonoBehaviour {
	
	public UILabel labelStatus;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private string GetStatusString(int status){
		switch(status){
		case 0:
			return "到达终点";
		case 1:
			return "时间耗尽";
		case 2:
			return "车辆报废";
		// Codes outside 0 to 2 give null, and Show passes that to the label.
		default:
			return null;
		}
	}
	
	public void Show(int status){
		
		this.labelStatus.text=GetStatusString(status);
	}
}
