using System;
using System.Collections;
using System.IO;
using System.Text;
using AutoLibLocal;
using NetTools;

namespace AutoLib
{
	/// <summary>
	/// The logged-in user, from the project's Config\user.txt (UTF-8): one line
	/// name,tag,tag,... naming the tags the user may operate, or name,* for all tags.
	/// No file or an empty one means no user and no rights.
	/// </summary>
	public class UserInfo
	{
		public string sUserName = "";
		ArrayList arrayTagRight = new ArrayList();
		bool bAllTags;

		public bool Load()
		{
			sUserName = "";
			arrayTagRight.Clear();
			bAllTags = false;
			string fileName = Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "Config"), "user.txt");
			if (!File.Exists(fileName))
				return false;
			string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);
			if (lines.Length == 0)
				return false;
			CommaBlockString block = new CommaBlockString();
			block.Set(lines[0]);
			string field = "";
			block.GetString(ref field);
			sUserName = field.Trim();
			while (block.GetString(ref field))
			{
				field = field.Trim();
				if (field == "*")
					bAllTags = true;
				else if (field.Length > 0)
					arrayTagRight.Add(field);
			}
			return sUserName.Length > 0;
		}

		public bool IsHaveTagRight(string tagName)
		{
			if (sUserName.Length == 0)
				return false;
			if (bAllTags)
				return true;
			foreach (string tag in arrayTagRight)
			{
				if (String.Compare(tag, tagName, true) == 0)
					return true;
			}
			return false;
		}
	}
}
