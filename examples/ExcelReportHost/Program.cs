/*
 * Drives ConnectRoot from the command line as the Excel add-in would: leading options choose the
 * project folder and the version given to the handshake, then one verb runs one ConnectRoot call
 * or sequence and prints its answers. Sheets are tab-separated text files held as row lists;
 * FillSheet evaluates every cell inside one report execution and expands list commands into
 * blocks, and ChangeSheet rewrites the selected cells with one change tool. Exit code 1 means a
 * refusal, no job or a missing file, and 2 a usage error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;
using ExcelReportData;

// The add-in's own version: it ships together with ExcelReportData, so both declare the same one.
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

namespace ExcelReportHost
{
	/// <summary>
	/// ExcelReportHost [-p project folder] [-v add-in version] verb [arguments]: does what the
	/// Excel add-in does with ConnectRoot, one add-in call a verb, and prints the answers.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			int a = 0;
			// Default project: five folders up from the executable's folder, then Project; -p
			// replaces it.
			string project = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("..", Path.Combine("..", Path.Combine("..", Path.Combine("..", Path.Combine("..", "Project"))))));
			Version version = typeof(Program).Assembly.GetName().Version;
			// Options come first as pairs; the loop stops at the first argument that is neither -p
			// nor -v or has no value after it, so "-p X fill s.txt" leaves a at 2, on fill. A lone
			// trailing -p becomes the verb and is rejected as unknown.
			for (; args.Length >= a + 2 && (args[a] == "-p" || args[a] == "-v"); a += 2)
			{
				if (args[a] == "-p") project = args[a + 1];
				else version = new Version(args[a + 1]);
			}
			if (args.Length <= a)
			{
				Console.Error.WriteLine("usage: ExcelReportHost [-p project] [-v major.minor.build.revision] settings|time|help|job|autosave <workbook>|log <stage> [err source description]|fill <sheet.txt>|write <cell> <value>|insert [text]|modify <cell>|change type|time|tag <selection> <sheet.txt>");
				return 2;
			}
			TotalConfig.sDirWorkProject = Path.GetFullPath(project);
			Application.EnableVisualStyles();

			ConnectRoot root = new ConnectRoot();
			// By default this is the assembly's own version; a false answer ends the run with 1
			// before any verb runs.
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
					// Without an open-file job nothing else about the job is queried.
					if (!root.isExcelReportOpenFileExist())
					{
						Console.WriteLine("no job");
						return 1;
					}
					string file = root.readCurrentReportFileName();
					bool autoSave = root.isExcelReportAutoSaveExist();
					Console.WriteLine("file={0}", file);
					Console.WriteLine("sheet={0}", root.readCurrentReportSheetName());
					Console.WriteLine("print={0}", root.isExcelReportAutoPrintExist());
					Console.WriteLine("autosave={0}", autoSave);
					Console.WriteLine("time={0}", root.GetSelectedDateTime());
					// The job's details are printed before the workbook is checked, so a missing
					// file still shows them and then gets the add-in's error message.
					if (!File.Exists(file))
					{
						root.showErrorFileDoesNotExist();
						return 1;
					}
					// The add-in opens the workbook, fills it at the job's time and saves it when asked.
					string filled = Join(FillSheet(root, file));
					Console.Write(filled);
					if (autoSave)
					{
						string path = root.GetAutoSaveTargetPath(Path.GetFileName(file));
						// An empty target path skips the write, but EndAutoSave still runs and the
						// empty path is printed.
						if (path != "") File.WriteAllText(path, filled);
						root.EndAutoSave();
						Console.WriteLine("saved=\"" + path + "\"");
					}
					break;
				case "autosave":
					if (args.Length <= a + 1) return 2;
					Console.WriteLine("\"" + root.GetAutoSaveTargetPath(args[a + 1]) + "\"");
					root.EndAutoSave();
					break;
				case "log":
					if (args.Length <= a + 1) return 2;
					int err = 0;
					// A missing or unparsable error code stays 0; source and description are null
					// when not given.
					if (args.Length > a + 2) int.TryParse(args[a + 2], out err);
					root.writeReportStageLog(args[a + 1], err, args.Length > a + 3 ? args[a + 3] : null, args.Length > a + 4 ? args[a + 4] : null);
					Console.WriteLine(ReportDiagnosticLog.LogDirectory);
					break;
				case "fill":
					if (args.Length <= a + 1) return 2;
					Console.Write(Join(FillSheet(root, args[a + 1])));
					break;
				case "write":
					if (args.Length <= a + 2) return 2;
					if (!root.oneDataSaveCongirm())
					{
						Console.WriteLine("cancelled");
						return 1;
					}
					// The usage's cell argument is passed second and the value first, the order
					// setCellDataValue takes (value, command, ...).
					Console.WriteLine("written={0}", root.setCellDataValue(args[a + 2], args[a + 1], ""));
					break;
				case "insert":
					Console.WriteLine(root.insertCellInputCommand(args.Length > a + 1 ? args[a + 1] : ""));
					break;
				case "modify":
					if (args.Length <= a + 1) return 2;
					Console.WriteLine(root.modifyCellInputCommand(args[a + 1]));
					break;
				case "change":
					// change needs a kind, a selection and a sheet file; the file is rewritten in
					// place and echoed.
					if (args.Length <= a + 3) return 2;
					List<List<string>> sheet = ReadSheet(args[a + 3]);
					ChangeSheet(root, args[a + 1], args[a + 2], sheet);
					File.WriteAllText(args[a + 3], Join(sheet));
					Console.Write(Join(sheet));
					break;
				default:
					Console.Error.WriteLine("unknown verb: " + verb);
					return 2;
			}
			return 0;
		}

		/// <summary>A sheet: one row a line, cells separated by tabs.</summary>
		static List<List<string>> ReadSheet(string fileName)
		{
			// Rows may differ in length; an empty line becomes a row holding one empty cell.
			List<List<string>> sheet = new List<List<string>>();
			foreach (string line in File.ReadAllLines(fileName))
				sheet.Add(new List<string>(line.Split('\t')));
			return sheet;
		}

		/// <summary>
		/// Every row, the last included, ends with a newline.
		/// </summary>
		static string Join(List<List<string>> sheet)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (List<string> row in sheet)
				sb.Append(string.Join("\t", row.ToArray())).Append('\n');
			return sb.ToString();
		}

		/// <summary>
		/// Grows the sheet as needed: writing row 5, column 2 of a one-row sheet first adds rows 1
		/// to 5, then three empty cells to row 5, the last of which gets text.
		/// </summary>
		static void SetCell(List<List<string>> sheet, int row, int column, string text)
		{
			while (sheet.Count <= row) sheet.Add(new List<string>());
			while (sheet[row].Count <= column) sheet[row].Add("");
			sheet[row][column] = text;
		}

		/// <summary>One report run over the sheet; a list command fills the rows and columns from its cell on.</summary>
		static List<List<string>> FillSheet(ConnectRoot root, string fileName)
		{
			// Commands are read from the untouched copy and results go to filled, so a list's
			// output spilling over later cells is never evaluated as a command.
			List<List<string>> sheet = ReadSheet(fileName);
			List<List<string>> filled = ReadSheet(fileName);
			// All getCellDataValue calls below fall inside this one execution, which the tests
			// show shares one DSN connection.
			root.beginReportExecution();
			for (int r = 0; r < sheet.Count; r++)
			{
				for (int c = 0; c < sheet[r].Count; c++)
				{
					string text = sheet[r][c];
					// Zero rows means a single value or plain text; a list command gives its row
					// count.
					uint rows = root.getMultiCellDataRowCount(text);
					if (rows == 0)
					{
						// Text that is no command stays, and so do the cells a list filled.
						string value = root.getCellDataValue(text, c, r);
						// A command cell that lies inside an earlier list block still overwrites
						// that block's value here.
						if (value != text) SetCell(filled, r, c, value);
						continue;
					}
					// The column count is asked, with no argument, right after the row count for
					// this text. getCellDataValue takes (column, row) within the block, so a
					// 4-row, 2-column list at r=1, c=0 fills rows 1 to 4, columns 0 and 1.
					int columns = root.getMultiCellDataColumnCount();
					for (int i = 0; i < rows; i++)
						for (int j = 0; j < columns; j++)
							SetCell(filled, r + i, c + j, root.getCellDataValue(text, j, i));
				}
			}
			root.endReportExecution();
			return filled;
		}

		/// <summary>The change tool of kind (type, time, tag) over every cell of the selection (Excel address).</summary>
		static void ChangeSheet(ConnectRoot root, string kind, string selection, List<List<string>> sheet)
		{
			// Resets the tools' remembered choice, so the first cell of the selection asks and the
			// rest reuse that answer; the tests show that a cancel leaves the later cells
			// unchanged too.
			root.changeInitValiableSetting();
			int areas = root.changeSelectionCount(selection);
			for (int k = 0; k < areas; k++)
			{
				// Bounds are asked per area, true for columns and false for rows, and are 1-based:
				// $A$1:$C$4 gives columns 1 to 3 and rows 1 to 4.
				for (int y = root.changeSelectionGetStart(k, false); y <= root.changeSelectionGetEnd(k, false); y++)
				{
					for (int x = root.changeSelectionGetStart(k, true); x <= root.changeSelectionGetEnd(k, true); x++)
					{
						// Cells outside the loaded sheet are skipped, not added, so the sheet
						// keeps its shape.
						if (y < 1 || x < 1 || y - 1 >= sheet.Count || x - 1 >= sheet[y - 1].Count) continue;
						string text = sheet[y - 1][x - 1];
						// Any kind other than type or time runs the tag tool, not only tag.
						if (kind == "type") text = root.changeCommandType(text);
						else if (kind == "time") text = root.changeTimeRange(text);
						else text = root.changeTagSort(text);
						sheet[y - 1][x - 1] = text;
					}
				}
			}
		}
	}
}
