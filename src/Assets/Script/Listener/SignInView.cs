/*
 * Builds the sign-in panel. ShowItemSignIn creates one ItemSignInWidget per DailyInfoData slot
 * under panItem, arms the sign-in button only when a sign-in is due, and returns the last widget
 * that ItemSignInWidget.Create did not return as null. SignInController fills the delegate fields
 * in its Awake.
 */
using UnityEngine;

public class SignInView : AbstractView
{
    private ItemSignInWidget item2SignIn;

	// Use this for initialization
	void Start () {
		// delExit is assigned by SignInController.Awake; Start runs only after all Awake calls.
		btnExit.SetDelegate(delExit);
	}

	public UIEventListener.VoidDelegate delSignIn;
	public UIEventListener.VoidDelegate delClose;
	public UIEventListener.VoidDelegate delExit;
	public Constant.VoidVoidDelegate delAfterClose;

	private CommonController commonController;

	public GameObject panItem;

	public LabelButtonWidget btnSignIn;
	public ImageButtonWidget btnExit;

	public SwitchScaleWidget[] switchScaleArray;
	
	public UISprite texture;
	
	void Awake() {
	}

	public ItemSignInWidget ShowItemSignIn(int signInCount, bool isNeedSignIn) {
        item2SignIn = null;
		// Every slot from 0 to _ID_MAX - 1 gets a Create call; the one kept is the last non-null
		// result.
		for(int i = 0; i < DailyInfoData._ID_MAX; i++) {
            ItemSignInWidget itemSignIn = ItemSignInWidget.Create(panItem, i, delSignIn, signInCount, isNeedSignIn);
			if(null != itemSignIn) {
                item2SignIn = itemSignIn;
			}
		}

		if(isNeedSignIn) {
			btnSignIn.SetDelegate(delSignIn);
		} else {
			// With no sign-in due the button is left unbound, and the texture is shown right away.
			// SignIn also shows it after signing.
			texture.gameObject.SetActive(true);
		}


        return item2SignIn;
	}

	public void UnableBtnSignIn() {
		btnSignIn.Remove();
	}

    public ItemSignInWidget Item2SignIn
    {
        get {
            return item2SignIn;
        }
    }

	/// <summary>
	/// Plays Out on each scale widget and fades the panel's alpha from 1 to 0 over 0.2 s. It does
	/// not destroy the panel.
	/// </summary>
	public void MoveOut() {
		foreach(SwitchScaleWidget switchScale in switchScaleArray) {
			switchScale.Out();	
		}
		
		TweenAlpha ta = gameObject.AddComponent<TweenAlpha>();
		ta.from = 1.0f;
		ta.to   = 0.0f;
		ta.duration = 0.2f;
		ta.method = UITweener.Method.EaseOut;
	}
}
