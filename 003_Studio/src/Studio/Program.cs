/*
 * Loads the config, sets the project folder from the first argument or else four levels above the
 * executable's folder (C:\r\a\b\c\d gives C:\r\Project), runs the shared main window, and saves
 * the config after it closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;

namespace Studio
{
	static class Program
	{
		/// <summary>Studio.exe [project folder]; the shipped Project folder by default.</summary>
		[STAThread]
		static void Main(string[] args)
		{
			config.Load();
			TotalConfig.sDirWorkProject = Path.GetFullPath(args.Length > 0 ? args[0]
				: Path.Combine(Application.StartupPath, Path.Combine("..", Path.Combine("..", Path.Combine("..", Path.Combine("..", "Project"))))));
			Application.EnableVisualStyles();
			SharedStudio.formMain = new FormMain();
			Application.Run(SharedStudio.formMain);
			config.Save();
		}
	}
}
