/*
 * Checks ConnectRoot's cell commands on a fresh project in each test. NewRoot installs four
 * members built from data titles 0 to 3 of BasicRptTool.data, a test DSN, a fixed report time and
 * history folders; Cmd builds command text with the configured start and separator characters. Db
 * opens an ODBC connection and first starts a local PostgreSQL when ODBCINI is unset, and database
 * tests create their own table. Calls that show a dialog are answered by AnswerDialog, whose timer
 * closes the next open form with a chosen result.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AutoLib;
using ExcelReportData;
using Xunit;

namespace Tests
{
	/// <summary>Cell commands through ConnectRoot: history, list and database values, write-back, edit and change tools.</summary>
	public class ExcelReportDataTests
	{
		/// <summary>
		/// Commands read at this time unless they carry an hour offset, which counts from it.
		/// </summary>
		static readonly DateTime reportTime = new DateTime(2024, 3, 5, 10, 0, 0);
		/// <summary>
		/// xUnit makes a new class instance for each test, so each test gets its own table name
		/// with 12 hex characters.
		/// </summary>
		string table = "rpt_" + Guid.NewGuid().ToString("N").Substring(0, 12);

		/// <summary>A ConnectRoot on a fresh project with one member of each data type and the test DSN.</summary>
		ConnectRoot NewRoot()
		{
			string dir = TestProject.Create();
			Directory.CreateDirectory(Path.Combine(dir, "Config"));
			// The DSN list names the test DSN that member D uses.
			File.WriteAllText(Path.Combine(dir, "Config", "DsnList.txt"), "MonitorTest,0,0\n");
			ConnectRoot root = new ConnectRoot();
			root.memberArr.Clear();
			root.memberArr.Add(Member("D", 0, "MonitorTest"));
			root.memberArr.Add(Member("A", 1, ""));
			root.memberArr.Add(Member("I", 2, ""));
			root.memberArr.Add(Member("L", 3, ""));
			// Resetting here makes each test's first change call open a dialog.
			root.SetDataTime(reportTime);
			root.changeInitValiableSetting();
			Directory.CreateDirectory(Path.Combine(dir, "History", "AI"));
			Directory.CreateDirectory(Path.Combine(dir, "History", "DI"));
			return root;
		}

		static memberConfigStruct Member(string name, int type, string dsn)
		{
			memberConfigStruct m = new memberConfigStruct();
			m.dataName = name;
			// The member's type comes only from the data title at that index; sMainDataTypeBuf
			// gets the same title.
			m.sDataTitle = BasicRptTool.data[type].sDataTitle;
			m.sMainDataTypeBuf = m.sDataTitle;
			m.dsnName = dsn;
			// A distinct none string for each member shows which member answered a missing value.
			m.noneDataString = "none-" + name;
			m.sDateColumnName = "t";
			return m;
		}

		static string Cmd(params string[] parts)
		{
			// Both characters are looked up through the configured code indices modulo
			// nSeperateCharCount, so Cmd("A", "FLOW", "-1") is start, A, sep, FLOW, sep, -1, with
			// the project's own characters.
			char start = BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode % BasicRptTool.nSeperateCharCount];
			char sep = BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandSeperateCode % BasicRptTool.nSeperateCharCount];
			return start + string.Join(sep.ToString(), parts);
		}

		static CommonDbConnection Db()
		{
			// The .ci/postgres script is found by walking up from the test folder and run with
			// bash, and the path it prints becomes ODBCINI for this process.
			if (Environment.GetEnvironmentVariable("ODBCINI") == null)
			{
				// The README test command starts PostgreSQL; a bare dotnet test starts it here.
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(dir, ".ci", "postgres"))) dir = Path.GetDirectoryName(dir);
				Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(dir, ".ci", "postgres") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
				string ini = p.StandardOutput.ReadToEnd().Trim();
				p.WaitForExit();
				Environment.SetEnvironmentVariable("ODBCINI", ini);
			}
			// Each call opens a new connection, which the caller disposes.
			CommonDbConnection db = new CommonDbConnection(DbConnectionType.Odbc, "MonitorTest", false);
			db.Open();
			return db;
		}

		void CreateTable()
		{
			using (CommonDbConnection db = Db())
			{
				// Two rows: 42.5 at the report time and 41.0 one hour earlier, read back by
				// offsets 0 and -1.
				db.ExecuteNonQuery("CREATE TABLE " + table + " (t timestamp, v double precision)");
				db.ExecuteNonQuery("INSERT INTO " + table + " VALUES (?, ?)", reportTime, 42.5);
				db.ExecuteNonQuery("INSERT INTO " + table + " VALUES (?, ?)", reportTime.AddHours(-1), 41.0);
			}
		}

		/// <summary>Shows nothing to a user: the next dialog gets act and then closes with result.</summary>
		static void AnswerDialog(Action<Form> act, DialogResult result)
		{
			// Checks every 50 ms and fires once, on the first tick that finds any open form,
			// taking the last one; it must be started before the call that shows the dialog, since
			// that call blocks.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				if (Application.OpenForms.Count == 0) return;
				timer.Stop();
				Form dlg = Application.OpenForms[Application.OpenForms.Count - 1];
				if (act != null) act(dlg);
				// Setting DialogResult closes a modal form and makes ShowDialog return that
				// result.
				dlg.DialogResult = result;
			};
			timer.Start();
		}

		[Fact]
		public void DsnCommandReadsTheRowAtTheReportTime()
		{
			ConnectRoot root = NewRoot();
			CreateTable();
			Assert.True(root.beginReportExecution());
			// 41.0 prints as 41.
			Assert.Equal("42.5", root.getCellDataValue(Cmd("D", table + ".v"), 0, 0));
			Assert.Equal("41", root.getCellDataValue(Cmd("D", table + ".v", "-1"), 0, 0));
			// No row two hours later, and a target without a column: the member's none string.
			Assert.Equal("none-D", root.getCellDataValue(Cmd("D", table + ".v", "2"), 0, 0));
			Assert.Equal("none-D", root.getCellDataValue(Cmd("D", table), 0, 0));
			// One connection for the DSN in the whole run.
			ReportDbExecutionContext db = (ReportDbExecutionContext)ReportExecutionCoordinator.Current.DbContext;
			// One open attempt after four reads shows the DSN connection is reused within the
			// execution; after the end the coordinator is cleared and no connection stays open.
			Assert.Equal(1, db.ConnectionOpenAttemptCount);
			root.endReportExecution();
			Assert.Null(ReportExecutionCoordinator.Current);
			Assert.Equal(0, db.ConnectionCount);
		}

		[Fact]
		public void HistoryCommandsReadAiAverageAndDiState()
		{
			ConnectRoot root = NewRoot();
			string dir = AutoLibLocal.TotalConfig.sDirWorkProject;
			// FLOW: rows at 10:00 and 10:30 average to 15; the row one second before 10:00 belongs
			// to the hour before, the malformed line is skipped and the 11:00 row lies outside the
			// hour.
			File.WriteAllText(Path.Combine(dir, "History", "AI", "FLOW.txt"),
				"2024-03-05 09:59:59,100\n2024-03-05 10:00:00,10\n2024-03-05 10:30:00,20\nbad line\n2024-03-05 11:00:00,99\n");
			// PUMP reads 1 from the 10:00:30 row; the hour before has no row and reads 0, the
			// state last set at 08:30.
			File.WriteAllText(Path.Combine(dir, "History", "DI", "PUMP.txt"),
				"2024-03-05 08:00:00,1\n2024-03-05 08:30:00,0\n2024-03-05 10:00:30,1\n");
			root.beginReportExecution();
			Assert.Equal("15", root.getCellDataValue(Cmd("A", "FLOW"), 0, 0));
			Assert.Equal("100", root.getCellDataValue(Cmd("A", "FLOW", "-1"), 0, 0));
			Assert.Equal("1", root.getCellDataValue(Cmd("I", "PUMP"), 0, 0));
			Assert.Equal("0", root.getCellDataValue(Cmd("I", "PUMP", "-1"), 0, 0));
			// An unknown tag, and getCellDataNoneString, both give member A's none string.
			Assert.Equal("none-A", root.getCellDataValue(Cmd("A", "NOTAG"), 0, 0));
			Assert.Equal("none-A", root.getCellDataNoneString(Cmd("A", "FLOW")));
			root.endReportExecution();

			// A period after the run's snapshot has no value yet.
			root.SetDataTime(DateTime.Now.Date.AddDays(1));
			root.beginReportExecution();
			Assert.Equal("none-I", root.getCellDataValue(Cmd("I", "PUMP"), 0, 0));
			root.endReportExecution();
		}

		[Fact]
		public void ListCommandFillsOneRowAMinute()
		{
			ConnectRoot root = NewRoot();
			File.WriteAllText(Path.Combine(AutoLibLocal.TotalConfig.sDirWorkProject, "History", "AI", "FLOW.txt"),
				"2024-03-05 10:01:10,4\n2024-03-05 10:01:50,6\n2024-03-05 10:03:00,8\n");
			// Four rows, one per minute from 10:00 to 10:03 inclusive, each with two columns: the
			// minute as text, then its value.
			root.SetMinListDataTime(reportTime, reportTime.AddMinutes(3));
			string list = Cmd("L", "FLOW");
			Assert.Equal(4, root.getCellDataReadLineCount(list));
			// A single value counts one read line but zero multi-cell rows, which is how the
			// host's FillSheet tells the two apart.
			Assert.Equal(1, root.getCellDataReadLineCount(Cmd("A", "FLOW")));
			Assert.Equal(0u, root.getMultiCellDataRowCount(Cmd("A", "FLOW")));
			Assert.Equal(4u, root.getMultiCellDataRowCount(list));
			Assert.Equal(2, root.getMultiCellDataColumnCount());
			Assert.Equal("2024-03-05 10:01", root.getCellDataValue(list, 0, 1));
			Assert.Equal("none-L", root.getCellDataValue(list, 1, 0));
			// Minute 10:01 holds 4 and 6, so it reads their average, 5; row 0 has no data and row
			// 4 is past the end, so both give the none string.
			Assert.Equal("5", root.getCellDataValue(list, 1, 1));
			Assert.Equal("8", root.getCellDataValue(list, 1, 3));
			Assert.Equal("none-L", root.getCellDataValue(list, 1, 4));
		}

		[Fact]
		public void WriteBackUpdatesTheRowAndUnknownMembersAreLeftAlone()
		{
			ConnectRoot root = NewRoot();
			CreateTable();
			// Writing through member D changes only the row at the report time; the history member
			// and plain text return false.
			Assert.True(root.setCellDataValue("7.25", Cmd("D", table + ".v"), ""));
			Assert.False(root.setCellDataValue("1", Cmd("A", "FLOW"), ""));
			Assert.False(root.setCellDataValue("1", "plain", ""));
			using (CommonDbConnection db = Db())
			{
				Assert.Equal(7.25, Convert.ToDouble(db.ExecuteScalar("SELECT v FROM " + table + " WHERE t = ?", reportTime)));
				Assert.Equal(41.0, Convert.ToDouble(db.ExecuteScalar("SELECT v FROM " + table + " WHERE t = ?", reportTime.AddHours(-1))));
			}
			// X names no member: the text comes back unchanged, with an empty none string, no read
			// lines and a refused write.
			string unknown = Cmd("X", table + ".v");
			Assert.Equal(unknown, root.getCellDataValue(unknown, 0, 0));
			Assert.Equal("", root.getCellDataNoneString(unknown));
			Assert.Equal(0, root.getCellDataReadLineCount(unknown));
			Assert.False(root.setCellDataValue("1", unknown, ""));
		}

		[Fact]
		public void WriteConfirmDialogsReturnTheAnswer()
		{
			ConnectRoot root = NewRoot();
			// Each answer is armed before the confirm call that blocks on it; the one-cell confirm
			// returns true on OK, and the total confirm false on Cancel.
			AnswerDialog(null, DialogResult.OK);
			Assert.True(root.oneDataSaveCongirm());
			AnswerDialog(null, DialogResult.Cancel);
			Assert.False(root.totalDataSaveCongirm());
		}

		[Fact]
		public void SelectionAddressGivesAreasAndBounds()
		{
			ConnectRoot root = NewRoot();
			// E2 alone gives no area, yet inside a comma list it counts as one; $B$3 gives column
			// 2 and row 3, so bounds are 1-based.
			Assert.Equal(0, root.changeSelectionCount("E2"));
			Assert.Equal(1, root.changeSelectionCount("$B$3"));
			Assert.Equal(2, root.changeSelectionGetStart(0, true));
			Assert.Equal(3, root.changeSelectionGetEnd(0, false));
			Assert.Equal(3, root.changeSelectionCount("$A$1:$C$4,E2,$AB$10:AA7"));
			Assert.Equal(1, root.changeSelectionGetStart(0, true));
			Assert.Equal(1, root.changeSelectionGetStart(0, false));
			Assert.Equal(3, root.changeSelectionGetEnd(0, true));
			Assert.Equal(4, root.changeSelectionGetEnd(0, false));
			Assert.Equal(5, root.changeSelectionGetStart(1, true));
			Assert.Equal(2, root.changeSelectionGetEnd(1, false));
			// $AB$10:AA7 is ordered: columns AA = 27 to AB = 28, rows 7 to 10.
			Assert.Equal(27, root.changeSelectionGetStart(2, true));
			Assert.Equal(28, root.changeSelectionGetEnd(2, true));
			Assert.Equal(7, root.changeSelectionGetStart(2, false));
			Assert.Equal(10, root.changeSelectionGetEnd(2, false));
		}

		[Fact]
		public void ChangeToolsRewriteOnePartOnceChosenForTheSelection()
		{
			ConnectRoot root = NewRoot();
			AnswerDialog(f => ((change_ValueDlg)f).comboBox_Value.Text = "I", DialogResult.OK);
			// The first call asks once (member I) and rewrites only the member letter, keeping
			// target and offset; the next call reuses the answer without a dialog, and plain text
			// is returned as is.
			Assert.Equal(Cmd("I", "T1", "-2"), root.changeCommandType(Cmd("A", "T1", "-2")));
			Assert.Equal(Cmd("I", "T2"), root.changeCommandType(Cmd("D", "T2")));
			Assert.Equal("plain", root.changeCommandType("plain"));

			root.changeInitValiableSetting();
			AnswerDialog(f => ((change_ValueDlg)f).comboBox_Value.Text = "3", DialogResult.OK);
			// 3 replaces an offset or adds one where none was given; 0, after another reset,
			// removes it.
			Assert.Equal(Cmd("A", "T1", "3"), root.changeTimeRange(Cmd("A", "T1", "-2")));
			Assert.Equal(Cmd("D", "T2", "3"), root.changeTimeRange(Cmd("D", "T2")));

			root.changeInitValiableSetting();
			AnswerDialog(f => ((change_ValueDlg)f).comboBox_Value.Text = "0", DialogResult.OK);
			Assert.Equal(Cmd("A", "T1"), root.changeTimeRange(Cmd("A", "T1", "-2")));

			root.changeInitValiableSetting();
			AnswerDialog(f => ((change_ValueDlg)f).comboBox_Value.Text = "FLOW9", DialogResult.OK);
			// The tag tool swaps only the target.
			Assert.Equal(Cmd("A", "FLOW9", "-2"), root.changeTagSort(Cmd("A", "T1", "-2")));
			Assert.Equal("plain", root.changeTagSort("plain"));
		}

		[Fact]
		public void ChangeCancelledLeavesTheRestOfTheSelection()
		{
			ConnectRoot root = NewRoot();
			AnswerDialog(null, DialogResult.Cancel);
			// After a cancel, this cell and the following cells stay unchanged without another
			// dialog, even under a different tool.
			Assert.Equal(Cmd("A", "T1"), root.changeTagSort(Cmd("A", "T1")));
			// No dialog opens for the next cell: it stays as it is.
			Assert.Equal(Cmd("A", "T2"), root.changeTagSort(Cmd("A", "T2")));
			Assert.Equal(Cmd("A", "T2"), root.changeCommandType(Cmd("A", "T2")));
		}

		[Fact]
		public void EditCodeComposesACommandOrKeepsTheTextOnCancel()
		{
			ConnectRoot root = NewRoot();
			AnswerDialog(f =>
			{
				ExcelReportDataEditCode dlg = (ExcelReportDataEditCode)f;
				// The dialog opens pre-filled from the command: member index 2 (I, in NewRoot's
				// order), target PUMP, offset -3.
				Assert.Equal(2, dlg.comboBox_Member.SelectedIndex);
				Assert.Equal("PUMP", dlg.textBox_Target.Text);
				Assert.Equal(-3, (int)dlg.numericUpDown_Offset.Value);
				dlg.textBox_Target.Text = "PUMP2";
				dlg.numericUpDown_Offset.Value = 1;
			}, DialogResult.OK);
			Assert.Equal(Cmd("I", "PUMP2", "1"), root.modifyCellInputCommand(Cmd("I", "PUMP", "-3")));

			AnswerDialog(f =>
			{
				ExcelReportDataEditCode dlg = (ExcelReportDataEditCode)f;
				// Insert ignores the old text when OK is chosen: index 0 is member D, and no
				// offset part appears.
				dlg.comboBox_Member.SelectedIndex = 0;
				dlg.textBox_Target.Text = table + ".v";
			}, DialogResult.OK);
			Assert.Equal(Cmd("D", table + ".v"), root.insertCellInputCommand("old"));

			AnswerDialog(f => ((ExcelReportDataEditCode)f).textBox_Target.Text = "X", DialogResult.Cancel);
			// Cancel returns the old text, whatever was typed into the dialog.
			Assert.Equal("old", root.insertCellInputCommand("old"));
		}
	}
}
