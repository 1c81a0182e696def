/*
 * Tests for the report add-in's job pickup, its out-of-process host and its two dialogs. JobFolder
 * clears earlier AutoPrn job files from the fixed job folder before a test writes new ones, and
 * ConnectRoot consumes one job per isExcelReportOpenFileExist call. Host runs ExcelReportHost.exe
 * under Mono with a chosen HOME and returns its exit code and standard output. Dialog tests use
 * WhenShown to drive a form once it appears and press its accept button through Ok.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ExcelReportData;
using Xunit;
using static Tests.TestForms;

namespace Tests
{
	public class ExcelReportSettingsTests
	{
		/// <summary>
		/// Presses whatever button the form set as AcceptButton, so the dialog's own OK handling
		/// and checks run.
		/// </summary>
		static void Ok(Form form)
		{
			((IButtonControl)form.AcceptButton).PerformClick();
		}

		/// <summary>The job folder, emptied of earlier jobs.</summary>
		static string JobFolder()
		{
			// The job folder is a fixed path at the file system root, on drive C outside Unix, and
			// not inside the test project.
			string dir = Path.DirectorySeparatorChar == '/' ? "/ExcelReportTemp" : "C:\\ExcelReportTemp";
			Directory.CreateDirectory(dir);
			// Leftover job files would be picked up before the ones a test writes, so they are
			// removed first.
			foreach (string old in Directory.GetFiles(dir, "AutoPrn*.TXT")) File.Delete(old);
			return dir;
		}

		/// <summary>Runs the add-in host in its own process with home as its home (a fresh registry and documents folder).</summary>
		internal static int Host(string home, out string output, params string[] args)
		{
			// Each argument is wrapped in double quotes and joined with quote-space-quote, so
			// arguments that contain spaces stay whole.
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExcelReportHost.exe") + "\" \"" + string.Join("\" \"", args) + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.EnvironmentVariables["HOME"] = home;
			// MONO_IOMAP=all makes Mono resolve backslash and differently cased paths, such as the
			// Windows-style ones the tests compare.
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(info))
			{
				// Standard output is read to the end before WaitForExit, so the child cannot block
				// on a full pipe while the test waits for it.
				output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		[Fact]
		public void JobFilesArePickedUpLowestFirstAndDeleted()
		{
			string project = TestProject.Create();
			string dir = JobFolder();
			// Job 0005 is written first, yet 0002 is expected to be taken first: pickup goes by
			// lowest number, not by write order.
			File.WriteAllText(Path.Combine(dir, "AutoPrn0005.TXT"), "b.xlsx,S2\r\n");
			File.WriteAllText(Path.Combine(dir, "AutoPrn0002.TXT"), "a.xlsx,Sheet1,1,1,2024,2,30,25,1\r\n");
			ConnectRoot root = new ConnectRoot();

			Assert.True(root.isExcelReportOpenFileExist());
			Assert.Equal(project + "\\ExcelReport\\a.xlsx", root.readCurrentReportFileName());
			Assert.Equal("Sheet1", root.readCurrentReportSheetName());
			// Reading the print flag consumes it, so the second call returns false for the same
			// job.
			Assert.True(root.isExcelReportAutoPrintExist());
			Assert.False(root.isExcelReportAutoPrintExist());
			Assert.True(root.isExcelReportAutoSaveExist());
			Assert.Equal("2024-02-01 00:00:00", root.GetSelectedDateTime());
			// The picked-up job file is deleted, which leaves AutoPrn0005 for the next call.
			Assert.False(File.Exists(Path.Combine(dir, "AutoPrn0002.TXT")));

			// The second job names only a file and a sheet, so no print or save is set and the
			// time falls back to the current hour.
			Assert.True(root.isExcelReportOpenFileExist());
			Assert.Equal("S2", root.readCurrentReportSheetName());
			Assert.False(root.isExcelReportAutoPrintExist());
			Assert.False(root.isExcelReportAutoSaveExist());
			Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd HH:00:00"), root.GetSelectedDateTime());

			// A job without a file name is consumed but opens nothing (not the previous file).
			File.WriteAllText(Path.Combine(dir, "AutoPrn0001.TXT"), "\r\n");
			// The empty job gives false and is deleted; the next call also gives false because the
			// folder is then empty.
			Assert.False(root.isExcelReportOpenFileExist());
			Assert.False(File.Exists(Path.Combine(dir, "AutoPrn0001.TXT")));
			Assert.False(root.isExcelReportOpenFileExist());
		}

		[Fact]
		public void HostRunsAPickedUpJobAtItsHourAndAutoSavesTheFilledSheet()
		{
			string project = TestProject.Create();
			string home = Path.Combine(project, "home");
			Directory.CreateDirectory(Path.Combine(project, "History", "AI"));
			Directory.CreateDirectory(Path.Combine(project, "ExcelReport"));
			// Samples 10 and 20 fall in the 10:00 hour and 99 falls at 11:00; the expected Flow of
			// 15 is the mean of the first two, so the 11:00 sample is not counted.
			File.WriteAllText(Path.Combine(project, "History", "AI", "FLOW.txt"), "2024-03-05 10:00:00,10\n2024-03-05 10:30:00,20\n2024-03-05 11:00:00,99\n");
			File.WriteAllText(Path.Combine(project, "ExcelReport", "s.txt"), "Flow\t@AI:FLOW\n");
			File.WriteAllText(Path.Combine(JobFolder(), "AutoPrn0003.TXT"), "s.txt,Sheet1,0,0,2024,3,5,10,1\r\n");

			string output;
			// The host picks up the job itself and exits with 0; its output shows the report time
			// and the value it filled in.
			Assert.Equal(0, Host(home, out output, "-p", project, "job"));
			Assert.Contains("time=2024-03-05 10:00:00\nFlow\t15\n", output);
			// The copy lands under home/ExcelReport/year/month, named after the book and the
			// report hour, which is the default layout since no policy was stored under this home.
			string saved = Path.Combine(home, "ExcelReport", "2024", "03", "s_20240305_10.txt");
			Assert.Equal("Flow\t15\n", File.ReadAllText(saved));
			Assert.Contains("saved=\"" + saved + "\"", output);
		}

		[Fact]
		public void SettingsDialogSavesCodesRangeMembersAndPolicy()
		{
			string project = TestProject.Create();
			ConnectRoot root = new ConnectRoot();
			// A new project starts with AI as its first member, and with three members in all, as
			// the count of four after one more is added shows.
			Assert.Equal("AI", ((memberConfigStruct)root.memberArr[0]).dataName);
			bool stayedOpen = false;
			WhenShown<ExcelReportConfig>(dlg =>
			{
				// These combo choices are what the cStartCode checks below read back after the
				// reload, '$' as the start data code and '|' as the separator.
				dlg.comboBox_Start_Data.SelectedIndex = 2;
				dlg.comboBox_Command_Type.SelectedIndex = 11;
				dlg.numericUpDown_sHour.Value = 5;
				ExcelReportSavePolicy policy = dlg.GetAutoSavePolicy();
				policy.RootDirectory = project;
				policy.Preset = ExcelReportSavePreset.Custom;
				// {Bogus} is not a known token, so the first OK should raise a warning and keep
				// the dialog open.
				policy.FolderPattern = "{Bogus}";
				dlg.SetAutoSavePolicy(policy);
				memberConfigStruct member = new memberConfigStruct();
				member.dataName = "DB";
				member.sDataTitle = "DSN";
				member.dsnName = "MonitorTest";
				dlg.memberArr.Add(member);

				// The warning about the pattern is answered; the dialog stays with its edits.
				Timer warning = new Timer();
				// The warning is modal and owned by the dialog, so a timer ticking in its message
				// loop finds it and closes it, then stops after that first close.
				warning.Interval = 100;
				warning.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f.Owner == dlg && f.Visible) { warning.Stop(); f.Close(); return; }
				};
				warning.Start();
				bool closing = false;
				dlg.FormClosing += delegate { closing = true; };
				Ok(dlg);
				// If FormClosing was not raised during the first OK, the dialog stayed open.
				stayedOpen = !closing;
				// Switching to the Standard preset makes the patterns valid again while keeping
				// the custom root, so the second OK closes the dialog.
				policy.Preset = ExcelReportSavePreset.Standard;
				dlg.SetAutoSavePolicy(policy);
				Ok(dlg);
			});
			Assert.Equal(1, root.loadConfigBox());
			Assert.True(stayedOpen);

			// A new ConnectRoot reloads the saved settings, so the checks below test what was
			// stored and not what the dialog still held.
			ConnectRoot again = new ConnectRoot();
			Assert.Equal('$', BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandStartDataCode]);
			Assert.Equal('|', BasicRptTool.reportConfig.cStartCode[BasicRptTool.reportConfig.code.nCommandSeperateCode]);
			Assert.Equal(5, BasicRptTool.reportConfig.minListStartDt.Hour);
			Assert.Equal(4, again.memberArr.Count);
			Assert.Equal("MonitorTest", ((memberConfigStruct)again.memberArr[3]).dsnName);
			Assert.True(BasicRptTool.DataTypeIsDsnFieldNeed("DSN"));
			// The root set in the dialog is stored even after the preset was switched back to
			// Standard.
			Assert.Equal(project, ExcelReportSavePolicyStore.Load().RootDirectory);
		}

		[Fact]
		public void ReportTimeDialogTellsWhetherTheTimeChanged()
		{
			TestProject.Create();
			ConnectRoot root = new ConnectRoot();
			root.SetDataTime(new DateTime(2024, 1, 31, 10, 0, 0));
			// Moving 2024-01-31 to month 2 gives 2024-02-29: the day is held to the end of the
			// shorter month.
			WhenShown<ReportingTimeDlg>(dlg => { dlg.numericUpDown_month.Value = 2; Ok(dlg); });
			Assert.True(root.loadTimeChangeBox());
			Assert.Equal("2024-02-29 10:00:00", root.GetSelectedDateTime());
			WhenShown<ReportingTimeDlg>(Ok);
			// OK with nothing changed makes loadTimeChangeBox report false.
			Assert.False(root.loadTimeChangeBox());
		}
	}
}
