using System;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;
using ExcelReportData;

namespace ExcelReportHost
{
	/// <summary>
	/// ExcelReportHost [-p project folder] verb [arguments]: does what the Excel add-in does
	/// with ConnectRoot, one add-in call a verb, and prints the answers.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			int a = 0;
			string project = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("..", Path.Combine("..", Path.Combine("..", Path.Combine("..", Path.Combine("..", "Project"))))));
			if (args.Length >= 2 && args[0] == "-p")
			{
				project = args[1];
				a = 2;
			}
			if (args.Length <= a)
			{
				Console.Error.WriteLine("usage: ExcelReportHost [-p project] settings|time|help|job|autosave <workbook>|log <stage> [err source description]");
				return 2;
			}
			TotalConfig.sDirWorkProject = Path.GetFullPath(project);
			Application.EnableVisualStyles();

			ConnectRoot root = new ConnectRoot();
			Version version = typeof(ConnectRoot).Assembly.GetName().Version;
			if (!root.getExcelReportVersion(version.Major, version.Minor, version.Build, version.Revision))
				return 1;

			string verb = args[a];
			switch (verb)
			{
				case "settings":
					Console.WriteLine(root.loadConfigBox());
					break;
				case "time":
					Console.WriteLine("changed={0} time={1}", root.loadTimeChangeBox(), root.GetSelectedDateTime());
					break;
				case "help":
					root.excelReportHelp();
					break;
				case "job":
					if (!root.isExcelReportOpenFileExist())
					{
						Console.WriteLine("no job");
						return 1;
					}
					Console.WriteLine("file={0}", root.readCurrentReportFileName());
					Console.WriteLine("sheet={0}", root.readCurrentReportSheetName());
					Console.WriteLine("print={0}", root.isExcelReportAutoPrintExist());
					Console.WriteLine("autosave={0}", root.isExcelReportAutoSaveExist());
					Console.WriteLine("time={0}", root.GetSelectedDateTime());
					break;
				case "autosave":
					if (args.Length <= a + 1) return 2;
					Console.WriteLine("\"" + root.GetAutoSaveTargetPath(args[a + 1]) + "\"");
					root.EndAutoSave();
					break;
				case "log":
					if (args.Length <= a + 1) return 2;
					int err = 0;
					if (args.Length > a + 2) int.TryParse(args[a + 2], out err);
					root.writeReportStageLog(args[a + 1], err, args.Length > a + 3 ? args[a + 3] : null, args.Length > a + 4 ? args[a + 4] : null);
					Console.WriteLine(ReportDiagnosticLog.LogDirectory);
					break;
				default:
					Console.Error.WriteLine("unknown verb: " + verb);
					return 2;
			}
			return 0;
		}
	}
}
