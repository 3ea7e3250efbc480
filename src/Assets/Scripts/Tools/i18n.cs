/*
 * Picks a row of the StringData.data table from the device's system language and looks strings up
 * there by id. GetString sets the language the first time it is called.
 */
using System;
using UnityEngine;

public static class i18n
{
	public enum LanguageEnum
	{
		Chinese = 0,
		Default = 0,

		English = 0
	}

	static int currentLanguage = -1;

	public static int CurrentLanguage
	{
		get { return currentLanguage; }
	}

	public static void InitCurrentLanguage()
	{
		SystemLanguage lg = UnityEngine.Application.systemLanguage;
		switch (lg)
		{
			case SystemLanguage.English:
				currentLanguage = (int)LanguageEnum.English;
				break;
			case SystemLanguage.Chinese:
				currentLanguage = (int)LanguageEnum.Chinese;
				break;
			default:
				currentLanguage = (int)LanguageEnum.Chinese;
				break;
		}
	}

	public static string GetString(int id)
	{
		if (currentLanguage < 0)
		{
			InitCurrentLanguage();
		}
		try
		{
			// If the lookup fails for any reason, such as an id past the table's width, the method
			// returns "1" instead of throwing.
			return StringData.data[currentLanguage, id];
		}
		catch (Exception)
		{
			return "1";
		}
	}
}
