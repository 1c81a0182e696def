using System;
using System.IO;
using System.Text;

namespace GraphicModule
{
	/// <summary>One script: its text, kept in a screen or in a control\*.ctl(x) file.</summary>
	public class ScriptClass
	{
		string script = "";

		/// <summary>The script text; never null.</summary>
		public string Script
		{
			get { return script; }
			set { script = value == null ? "" : value; }
		}

		/// <summary>Loads a script file: .ctlx in UTF-8, the old .ctl in the default encoding.</summary>
		public void LoadFromFile(string path)
		{
			Encoding enc = String.Compare(Path.GetExtension(path), ".ctlx", true) == 0 ? Encoding.UTF8 : Encoding.Default;
			Script = File.ReadAllText(path, enc);
		}

		/// <summary>Saves the script the way LoadFromFile reads it.</summary>
		public void SaveToFile(string path)
		{
			Encoding enc = String.Compare(Path.GetExtension(path), ".ctlx", true) == 0 ? new UTF8Encoding(false) : Encoding.Default;
			File.WriteAllText(path, Script, enc);
		}
	}
}
