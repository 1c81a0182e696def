using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace AutoLibLocal
{
	/// <summary>
	/// The work project folder, its files, and the settings kept in the registry
	/// (HKEY_CURRENT_USER\Software\MonitorConfig\root\sub; Mono keeps it in a file).
	/// </summary>
	public static class TotalConfig
	{
		public static string sDirWorkProject = "";

		/// <summary>
		/// Opens folderKey\newFileName in UTF-8, else folderKey\oldFileName in the default
		/// encoding, both under the work project; null when neither exists.
		/// </summary>
		public static TextReader OpenOldNew(string folderKey, string oldFileName, string newFileName)
		{
			string dir = Path.Combine(sDirWorkProject, folderKey);
			try
			{
				string name = Path.Combine(dir, newFileName);
				if (File.Exists(name)) return new StreamReader(name, Encoding.UTF8);
				name = Path.Combine(dir, oldFileName);
				if (File.Exists(name)) return new StreamReader(name, Encoding.Default);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			return null;
		}

		const string KeyBase = @"Software\MonitorConfig\";

		public static string LoadRegAutoBaseConfig(string root, string sub, string item, string defaultValue)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyBase + root + "\\" + sub))
			{
				object value = key == null ? null : key.GetValue(item);
				return value == null ? defaultValue : value.ToString();
			}
		}

		public static void SaveRegAutoBaseConfig(string root, string sub, string item, object value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyBase + root + "\\" + sub))
			{
				key.SetValue(item, value == null ? "" : value.ToString());
			}
		}
	}
}
