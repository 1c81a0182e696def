/*
 * Sets the project folder from the first argument, or else the Project folder four levels above
 * the executable's folder. It then scans the ExportDriver folder beside the executable for
 * plug-ins, and only after that runs the server list window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;
using ExportLib;

namespace ExportServer
{
	static class Program
	{
		/// <summary>ExportServer.exe [project folder]; the shipped Project folder by default.</summary>
		[STAThread]
		static void Main(string[] args)
		{
			TotalConfig.sDirWorkProject = Path.GetFullPath(args.Length > 0 ? args[0]
				: Path.Combine(Application.StartupPath, Path.Combine("..", Path.Combine("..", Path.Combine("..", Path.Combine("..", "Project"))))));
			ExternData.LoadDriverList(Path.Combine(Application.StartupPath, "ExportDriver"));
			Application.EnableVisualStyles();
			Application.Run(new FormMain());
		}
	}
}
