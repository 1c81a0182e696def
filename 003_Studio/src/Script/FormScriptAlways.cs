using System;
using System.Diagnostics;
using System.IO;

namespace Studio.Script
{
	/// <summary>The external script editor: the program config.total.sEditFileName names.</summary>
	public static class FormScriptAlways
	{
		/// <summary>True when the setting names an editor program that exists.</summary>
		public static bool IsExternalScriptEditorKey()
		{
			string editor = config.total.sEditFileName;
			return !String.IsNullOrEmpty(editor) && File.Exists(editor);
		}

		/// <summary>Opens the script file in the external editor.</summary>
		public static void RunExternalScriptEditor(string path)
		{
			Process.Start(config.total.sEditFileName, "\"" + path + "\"");
		}
	}
}
