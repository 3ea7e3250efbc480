/*
 * Builds an assistant portrait with an optional chat bubble from a prefab, raises its NGUI depths,
 * lays it out for one of two preset positions, and types chat text out one character at a time.
 * Create instantiates and parents the object, then passes it to Init. PrintChat starts a repeating
 * PrintChatInvoke timer that lengthens the label on each tick until the text ends.
 * PrintChatImmediately cancels that timer and shows the whole text. chatStr2Print and countPrint
 * carry the typing state between ticks.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class ItemAssistantWidget : AbstractWidget
{
	public static Vector3 POS_LEFT_BOTTOM = new Vector3(-510, -160, 0);
	public static Vector3 POS_MIDDLE_BOTTOM = new Vector3(-120f, -80f, 0f);
	public static float RATE_PRINT = 0.05f;

	public UISprite imgAssistant;
	public GameObject panChat;
	public UISprite imgNext;
	public UILabel labelChat;

	private string chatStr2Print;
	private int countPrint;

	public override void Start()
	{
		base.Start();
	}

	public ItemAssistantWidget Init(int minDepth, Vector3 pos, string chatStr, bool hasNextChat, UIEventListener.VoidDelegate del)
	{
		// Depths are added to the prefab's own values, so minDepth lifts every sprite of this
		// widget by the same amount.
		imgAssistant.depth += minDepth;

		if (null != chatStr)
		{
			labelChat.text = chatStr;
			
			panChat.GetComponent<UISprite>().depth += minDepth;
			imgNext.depth += minDepth;
			labelChat.depth += minDepth;
			if (hasNextChat)
			{
				imgNext.gameObject.SetActive(true);
			}
			else
			{
				imgNext.gameObject.SetActive(false);
			}			
		}
		else
		{
			// With no chat text, the bubble object is removed entirely rather than hidden.
			UnityEngine.Object.Destroy(panChat);
		}

		// Vector3.Equals compares exactly, so only a pos identical to one of the two presets gets
		// special layout.
		if (pos.Equals(POS_MIDDLE_BOTTOM))
		{
			// The portrait, bubble and collider move up by half the portrait height while the root
			// moves down by the same amount. For example, a height of 200 shifts the children up
			// 100 and the root down 100.
			int offsetY = imgAssistant.height / 2;
			imgAssistant.pivot = UIWidget.Pivot.BottomLeft;
			imgAssistant.transform.localPosition += new Vector3(0f, offsetY, 0f);

			panChat.transform.localPosition += new Vector3(0f, offsetY, 0f);
			GetComponent<BoxCollider>().center += new Vector3(0f, offsetY, 0f);
			transform.localPosition -= new Vector3(0f, offsetY, 0f);
			GetComponent<BoxCollider>().enabled = false;
		}
		else if (pos.Equals(POS_LEFT_BOTTOM))
		{
			SwitchWidget sw = gameObject.AddComponent<SwitchWidget>();
			// The adapt flag is handed to the SwitchWidget and cleared on this widget.
			sw.needAdapt = needAdapt;
			if (needAdapt)
			{
				needAdapt = false;
			}
			sw.isPosFix = true;
			sw.posFix = POS_LEFT_BOTTOM;
			sw.posOut = new Vector3(-1200, transform.localPosition.y, 0);
		}
		SetDelegate(del);
		if (null == del)
		{
			GetComponent<BoxCollider>().enabled = false;
		}

		return this;
	}

	public static ItemAssistantWidget Create(GameObject parent, int minDepth, Vector3 pos, string chatStr, bool hasNextChat, UIEventListener.VoidDelegate del = null)
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/View/ItemAssistant"));

		// if parent has been destroyed, create in root
		if (null == parent)
		{
			parent = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = pos;
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;

		return obj.GetComponent<ItemAssistantWidget>().Init(minDepth, pos, chatStr, hasNextChat, del);
	}

	public float PrintChat(string chatStr, bool hasNextChat)
	{
		labelChat.text = String.Empty;

		if (!panChat.activeSelf)
		{
			panChat.SetActive(true);
		}
		if (hasNextChat)
		{
			imgNext.gameObject.SetActive(true);
		}
		else
		{
			imgNext.gameObject.SetActive(false);
		}

		chatStr2Print = chatStr;
		countPrint = 0;

		string[] lines = Regex.Split(chatStr2Print, "\\[-\\]", RegexOptions.IgnoreCase);
		// Each "[-]" boundary removes 11 characters from the count. For example, 51 characters
		// containing two "[-]" give (51-22)*0.05 = 1.45 seconds as the returned typing time.
		int countDelay = chatStr2Print.Length - (lines.Length - 1) * 11;

		// The first tick comes after 0.03 s, and later ticks come every RATE_PRINT seconds.
		InvokeRepeating("PrintChatInvoke", 0.03f, RATE_PRINT);

		return (countDelay * RATE_PRINT);
	}

	protected void PrintChatInvoke()
	{
		countPrint++;

		if (countPrint > chatStr2Print.Length)
		{
			CancelInvoke("PrintChatInvoke");
		}
		else
		{
			// When the next character is "[", the count jumps past a whole bracket tag: three
			// characters when "]" is two ahead, or eight when it is seven ahead. This keeps markup
			// from appearing half-typed.
			if (chatStr2Print.Substring(countPrint - 1, 1).Equals("[") && chatStr2Print.Substring(countPrint + 1, 1).Equals("]"))
			{
				countPrint += 2;
			}
			else if (chatStr2Print.Substring(countPrint - 1, 1).Equals("[") && chatStr2Print.Substring(countPrint + 6, 1).Equals("]"))
			{
				countPrint += 7;
			}
			labelChat.text = chatStr2Print.Substring(0, countPrint);
		}
	}

	public void PrintChatImmediately()
    {
		// Stops the typing timer before showing the full stored string.
		CancelInvoke("PrintChatInvoke");
		labelChat.text = chatStr2Print;
	}

	public void HideChat()
    {
		panChat.SetActive(false);
    }

	public void SetChat(string chat)
    {
		labelChat.text = chat;
    }
}
