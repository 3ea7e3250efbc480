/*
 * Static helpers that format race times as mm:ss.cc, parse colours, clamp or wrap integers, and
 * centre items in a row.
 */
using UnityEngine;

public class Utils {
     
	public static string convertTime2String(float time)
     {
         time = (float)System.Math.Round(time, 2);
         int itime = (int)time;
         System.TimeSpan ts=new System.TimeSpan(0,0,0,itime);
         // For example, 83.456 rounds to 83.46 and becomes "01:23.46"; TimeSpan.Minutes drops
         // whole hours.
         return ts.Minutes.ToString("00")+":"+ts.Seconds.ToString("00") +"."+ System.Math.Round((time-itime)*100,0).ToString("00");
     }
	public static string convertTime2String(float time,string format)
     {
         time = (float)System.Math.Round(time, 2);
         int itime = (int)time;
         System.TimeSpan ts=new System.TimeSpan(0,0,0,itime);
         // The format receives minutes, seconds and hundredths as {0}, {1} and {2}.
         return string.Format(format ,ts.Minutes.ToString("00"),ts.Seconds.ToString("00"),System.Math.Round((time-itime)*100,0).ToString("00"));
     }

	public static Color String2Color(string color)
	{
		string[] c = color.Split('_');
		// Expects "R_G_B" with each part in 0–255, e.g. "255_128_0".
		return new Color((float)double.Parse(c[0])/255, (float)double.Parse(c[1])/255, (float)double.Parse(c[2])/255);
	}
	public static Color Int2Color(int color)
	{
		// Unpacks 0xRRGGBB; for example, 16744448 gives 255, 128, 0.
		int R = color / 65536;
		int G = color % 65536 / 256;
		int B = color % 65536 % 256;
		
		return new Color(R / 255f, G / 255f, B / 255f);
	}
	
	public static int LimitValue(int val, int min, int max, bool isLoop)
	{
		// Wrapping jumps to the opposite bound once rather than taking a modulus, so min − 5
		// becomes max.
		if(val < min)
		{
			if(isLoop) val = max;
			else val = min;
		}else if(val > max)
		{
			if(isLoop) val = min;
			else val = max;
		}
		return val;
	}
	
	public static float GetPositionOfList(int index, int totalCount, int gap)
	{
		// Centres the row on zero; for example, 5 items with gap 10 place index 0 at −20 and index
		// 4 at 20.
		float totalWidth = totalCount - 1;
		float width = totalWidth / 2;
		return (index - width) * gap;
	}
	
}
