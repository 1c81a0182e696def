// Stand-in for the script engine's menu user scripts (an interpreter would outgrow all its
// callers). It loads the project's menu script n, control\menu<n>.ctlx, runs nothing, and
// reports that it ran it with the script's first line, or that no such script exists.
using System;
using System.IO;
using System.Text;
using AutoLibLocal;

namespace GraphicModule
{
	public static class ScriptFunctionMenu
	{
		/// <summary>Receives the report of each played script (the main window's status line).</summary>
		public static event Action<string> Reported;

		public static void PlayMenuUserScript(int scriptNo)
		{
			string path = Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "control"), "menu" + scriptNo + ".ctlx");
			string report;
			if (File.Exists(path))
			{
				string[] lines = File.ReadAllLines(path, Encoding.UTF8);
				report = string.Format("Menu script {0} ran: {1}", scriptNo, lines.Length > 0 ? lines[0] : "");
			}
			else
				report = string.Format("Menu script {0} does not exist", scriptNo);
			if (Reported != null) Reported(report);
		}
	}
}
