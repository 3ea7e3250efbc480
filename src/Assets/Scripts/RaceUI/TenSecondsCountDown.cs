/*
 * Counts down on its own label: TenCountDown activates the object, sets the time and starts the
 * sound; Update, which Unity calls only while the object is active, subtracts the frame time and
 * shows the whole seconds left; at zero Hide deactivates the object and stops the sound.
 */
using UnityEngine;

/// <summary>
/// 最后几秒的倒计时: 挂在比赛界面的 label10Sec 上 (带 UILabel, 平时隐藏),
/// 显示剩余的秒数并播放倒计时声音, 数完后自己隐藏
/// </summary>
public class TenSecondsCountDown : MonoBehaviour
{
	private UILabel label;
	private float timeLeft;
	private int shownSeconds = -1;

	// 从 seconds 秒开始倒数; 正在倒数时不重新开始
	public void TenCountDown(int seconds)
	{
		if (gameObject.activeSelf)
			return;

		if (label == null)
			label = GetComponent<UILabel>();

		timeLeft = seconds;
		gameObject.SetActive(true);
		ShowSeconds(seconds);

		if (RaceManager.instance.sound != null)
			RaceManager.instance.sound.Play10SCountDown();
	}

	void Update()
	{
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0)
		{
			Hide();
			return;
		}

		// Rounds up, so 9.2 seconds left shows 10.
		ShowSeconds((int)(timeLeft + 0.999f));
	}

	void ShowSeconds(int seconds)
	{
		if (shownSeconds != seconds)
		{
			shownSeconds = seconds;
			label.text = seconds.ToString();
		}
	}

	public void Hide()
	{
		shownSeconds = -1;
		gameObject.SetActive(false);

		if (RaceManager.instance.sound != null)
			RaceManager.instance.sound.Stop10SCountDown();
	}
}
