using System;
using System.Globalization;
using System.Threading;

namespace AutoLibLocal
{
	/// <summary>
	/// The user interface language: the culture name kept in the setting Config\Language\UICulture
	/// (e.g. "ko-KR", "en-US"); the system's language when it is not set.
	/// </summary>
	public static class LanguageTool
	{
		public static void ChangeUICulture()
		{
			string name = TotalConfig.LoadRegAutoBaseConfig("Config", "Language", "UICulture", null);
			if (String.IsNullOrEmpty(name)) return;
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
			}
			catch (ArgumentException)
			{
			}
		}
	}
}
