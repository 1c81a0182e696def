using System;
using System.IO;
using System.Text;
using NetTools;

namespace AutoLibLocal
{
	/// <summary>
	/// The settings kept with the work project: Config\project.cfg (UTF-8), one record a line,
	/// root,sub,key,value (a bool is 1 or 0).
	/// </summary>
	public static class TotalConfigProject
	{
		public static bool LoadConfig(string root, string sub, string key, bool defaultValue)
		{
			string name = Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "Config"), "project.cfg");
			if (File.Exists(name) == false)
				return defaultValue;

			CommaBlockString csv = new CommaBlockString();
			string r = "", s = "", k = "", value = "";
			foreach (string line in File.ReadAllLines(name, Encoding.UTF8))
			{
				csv.Set(line);
				csv.GetString(ref r);
				csv.GetString(ref s);
				csv.GetString(ref k);
				csv.GetString(ref value);
				if (r.Trim() == root && s.Trim() == sub && k.Trim() == key)
					return value.Trim() == "1" || string.Compare(value.Trim(), "true", true) == 0;
			}
			return defaultValue;
		}
	}
}
