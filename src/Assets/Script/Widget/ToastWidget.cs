// ItemToast()

using UnityEngine;

public class ToastWidget : AbstractWidget {
	
	public UISprite background;
    public UILabel label;

	// Use this for initialization
	public override void Start () {
		base.Start();
	}

	/// <summary>
	/// Grows the background by 20 for each extra line; "a\nb\nc" splits into 3 parts and adds 40.
	/// </summary>
	private void Init(string msg) {
		label.text = msg;
		string[] arr = System.Text.RegularExpressions.Regex.Split(msg, "\n",System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		if(arr.Length - 1 > 0) {
			background.height += 20 * (arr.Length - 1);
		}
	}

    public static float Toast(string msg) {
		return Toast(null, msg);
    }

    /// <summary>
    /// The parent falls back from the given panel to the object tagged "ViewShop", then to the one
    /// tagged "PanelRoot". Returns the "AniItemToast" clip length in seconds, which
    /// SignInController.SignIn uses as its callback delay.
    /// </summary>
    public static float Toast(GameObject parentPanel, string msg) {
        GameObject instance = (GameObject)Instantiate(Resources.Load("Prefabs/View/ItemToast"));
		if(null == parentPanel) {
			parentPanel = GameObject.FindGameObjectWithTag("ViewShop");
		}
		if(null == parentPanel) {
			parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
		}
        instance.transform.parent = parentPanel.transform;
        // Copies the parent's own localPosition as the toast's offset; the toast is scaled ×2.
        instance.transform.localPosition = parentPanel.transform.localPosition;
        instance.transform.localScale = new Vector3(2f, 2f, 1f);
        instance.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

		instance.GetComponent<ToastWidget>().Init(msg);

		return instance.GetComponent<ToastWidget>().GetComponent<Animation>()["AniItemToast"].length;
    }
}
