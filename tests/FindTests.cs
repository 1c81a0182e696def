/*
 * Tests for the project-wide find dialog, driven through its controls as a user would. MakeProject
 * builds a project with one file of each kind, and OpenFind opens the dialog from a shared
 * FormMain. Find fills the query options, clicks Find, waits for the button to come back and reads
 * every row of the virtual result list. DoubleClick selects a row and raises the list's
 * double-click to jump to the hit. The tests cover the text, element and script domains, match
 * case and whole word, the 5000-hit limit and the current-screen scope.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GraphicModule;
using Studio;
using Studio.Script;
using Xunit;

namespace Tests
{
	public class FindTests
	{
		/// <summary>A project with a screen, a control script, a schedule, a report, a binary file and a big text file.</summary>
		static string MakeProject(bool big)
		{
			string dir = TestProject.Create();
			StudioTests.WriteScreen(dir, "main.modx");
			Directory.CreateDirectory(Path.Combine(dir, "control"));
			File.WriteAllText(Path.Combine(dir, "control", "pump.ctlx"), "// pump control\nSetTag(\"PUMP_RUN\", 0)\n", Encoding.UTF8);
			Directory.CreateDirectory(Path.Combine(dir, "SCHEDULE"));
			File.WriteAllText(Path.Combine(dir, "SCHEDULE", "daily.lstx"), "08:00,pump_start\n");
			File.WriteAllText(Path.Combine(dir, "month.rptx"), "<?xml version=\"1.0\"?>\n<REPORT_STRUCT>\n<title>Pump report</title>\n</REPORT_STRUCT>\n");
			// The zero byte makes pump.dat binary: its name can match, but its contents are not
			// searched, as the test below expects.
			File.WriteAllBytes(Path.Combine(dir, "pump.dat"), new byte[] { (byte)'p', (byte)'u', (byte)'m', (byte)'p', 0, 1 });
			// The 6000 lines containing pump give more hits than the 5000 limit.
			if (big) File.WriteAllText(Path.Combine(dir, "big.txt"), String.Concat(Enumerable.Repeat("pump\n", 6000)));
			return dir;
		}

		static T Get<T>(Form f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// One main window is shared by all tests and is recreated only after it has been disposed.
		/// </summary>
		static FormMain main;

		static Form OpenFind(string dir)
		{
			if (main == null || main.IsDisposed)
			{
				main = new FormMain();
				// Set so that the find dialog and the windows it opens use this main window.
				SharedStudio.formMain = main;
				main.Show();
			}
			// Closing earlier MDI children makes ActiveMdiChild, after a jump, refer to what that
			// jump opened.
			foreach (Form child in main.MdiChildren) child.Close();
			FormFindInProject.Run();
			Form find = main.OwnedForms.First(f => f is FormFindInProject);
			return find;
		}

		/// <summary>Runs one search as the user does; rows are screen/file, element, kind, content.</summary>
		static List<string[]> Find(Form find, string query, int domain, int scope = 1, bool matchCase = false, bool wholeWord = false)
		{
			Get<TextBox>(find, "textQuery").Text = query;
			// Domain index 0 is element, 1 is text and 2 is script; scope 1 is the whole project
			// and 0 is the current screen.
			Get<ComboBox>(find, "comboDomain").SelectedIndex = domain;
			Get<ComboBox>(find, "comboScope").SelectedIndex = scope;
			Get<CheckBox>(find, "checkMatchCase").Checked = matchCase;
			Get<CheckBox>(find, "checkWholeWord").Checked = wholeWord;
			Button button = Get<Button>(find, "buttonFind");
			button.PerformClick();
			// The button is re-enabled when the search ends; messages are pumped until then, for
			// at most 30 seconds, and the assert after it fails if that never happens.
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!button.Enabled && DateTime.Now < end) Application.DoEvents();
			Assert.True(button.Enabled);
			ListView list = Get<ListView>(find, "listResults");
			List<string[]> rows = new List<string[]>();
			// The list is virtual, so rows are read by index up to VirtualListSize, each row as
			// the text of its subitems.
			for (int i = 0; i < list.VirtualListSize; i++)
				rows.Add(list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			return rows;
		}

		static void DoubleClick(Form find, Func<string[], bool> which, List<string[]> rows)
		{
			ListView list = Get<ListView>(find, "listResults");
			list.SelectedIndices.Clear();
			list.SelectedIndices.Add(rows.FindIndex(r => which(r)));
			// OnDoubleClick is protected, so it is called through reflection to raise the same
			// event a real double-click would.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
		}

		static string Row(string[] r)
		{
			return String.Join("|", r);
		}

		[Fact]
		public void ProjectSearchFindsEachDomainAndJumpsToTheHit()
		{
			string dir = MakeProject(false);
			Form find = OpenFind(dir);
			try
			{
				// Text: names, captions, descriptions, scripts, file texts and file names.
				List<string> text = Find(find, "pump", 1).Select(Row).ToList();
				Assert.Contains("main.modx|PumpStart|Caption|Start pump", text);
				Assert.Contains("main.modx|PumpStart|Description|starts pump one", text);
				Assert.Contains("main.modx|PumpStart|Script|SetTag(\"PUMP_RUN\", 1)", text);
				Assert.Contains("main.modx|Pumps|Name|Pumps", text);
				Assert.Contains("pump.ctlx||Script|[2] SetTag(\"PUMP_RUN\", 0)", text);
				Assert.Contains("daily.lstx||Script|[1] 08:00,pump_start", text);
				Assert.Contains("month.rptx||File|[3] <title>Pump report</title>", text);
				// pump.dat is matched by its name only.
				Assert.Contains("pump.dat||File name|pump.dat", text);
				Assert.DoesNotContain(text, r => r.StartsWith("pump.dat||File|"));

				// Element: object names and titles only.
				Assert.Equal(new[] { "main.modx|Pumps|Name|Pumps", "main.modx|PumpStart|Name|PumpStart", "main.modx|PumpState|Name|PumpState" },
					Find(find, "pump", 0).Select(Row));

				// Script: object scripts, control and schedule scripts; no captions, no other files.
				List<string> script = Find(find, "pump", 2).Select(Row).ToList();
				// Five script hits in all, from the object scripts plus the control and schedule
				// files.
				Assert.Equal(5, script.Count);
				Assert.Contains("main.modx|PumpStart|Script|PumpVisible()", script);
				Assert.Contains("pump.ctlx||Script|[1] // pump control", script);
				Assert.Contains("daily.lstx||Script|[1] 08:00,pump_start", script);

				// Match case and whole word.
				Assert.Equal(2, Find(find, "pump_run", 1).Count);
				// With match case on, pump_run no longer matches PUMP_RUN, so both hits go.
				Assert.Empty(Find(find, "pump_run", 1, 1, true));
				// Whole word keeps pump standing alone, drops PumpStart and pump_start, and still
				// matches the file names pump.ctlx and pump.dat. The rows are sorted ordinally
				// because their order is not what is checked here.
				Assert.Equal(new[] { "main.modx|PumpStart|Caption|Start pump", "main.modx|PumpStart|Description|starts pump one",
						"month.rptx||File|[3] <title>Pump report</title>", "pump.ctlx||File name|pump.ctlx",
						"pump.ctlx||Script|[1] // pump control", "pump.dat||File name|pump.dat" },
					Find(find, "pump", 1, 1, false, true).Select(Row).OrderBy(r => r, StringComparer.Ordinal));

				// An object hit opens its screen with the object selected.
				List<string[]> rows = Find(find, "state", 0);
				// The jump opens main.modx and selects the object whose row was double-clicked.
				DoubleClick(find, r => r[1] == "PumpState", rows);
				FormEditGraphicFrame frame = (FormEditGraphicFrame)main.ActiveMdiChild;
				Assert.Equal("PumpState", frame.formChild.selectList.Single().objGeneral.sClassName);
				Assert.True(frame.formChild.selectList[0].bOnStudioSelected);

				// A script hit opens the script editor on the file.
				string shown = null;
				// DoubleClick does not return until the script editor is closed, so a timer
				// watching the open forms reads its text and closes it.
				Timer timer = new Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					FormScriptEditor editor = Application.OpenForms.OfType<FormScriptEditor>().FirstOrDefault();
					if (editor == null) return;
					timer.Stop();
					shown = editor.Controls.OfType<TextBox>().Single().Text;
					editor.Close();
				};
				timer.Start();
				DoubleClick(find, r => r[0] == "pump.ctlx", Find(find, "control", 2));
				timer.Dispose();
				Assert.Contains("SetTag(\"PUMP_RUN\", 0)", shown);

				// A report hit opens the report.
				DoubleClick(find, r => r[0] == "month.rptx", Find(find, "Pump report", 1));
				// A report hit makes the report window the active MDI child.
				Assert.Equal("month.rptx", Path.GetFileName(((ReportModule.FormReportChild)main.ActiveMdiChild).FileName));
			}
			finally
			{
				// Closing in finally keeps a failed assertion from leaving the dialog open for the
				// next test.
				find.Close();
			}
		}

		[Fact]
		public void EmptyQueryIsRefusedAndTheHitsStopAt5000()
		{
			string dir = MakeProject(true);
			Form find = OpenFind(dir);
			try
			{
				// An empty query runs no search, and the status label says why.
				Assert.Empty(Find(find, "", 1));
				Assert.Equal("Enter text to find.", Get<Label>(find, "labelStatus").Text);
				// The big file alone has 6000 matching lines, so the count stops at exactly 5000
				// and the status notes the limit.
				Assert.Equal(5000, Find(find, "pump", 1).Count);
				Assert.Contains("limit reached", Get<Label>(find, "labelStatus").Text);
			}
			finally
			{
				find.Close();
			}
		}

		[Fact]
		public void CurrentScreenSearchWalksTheOpenScreenAndItsModuleScripts()
		{
			string dir = MakeProject(false);
			Form find = OpenFind(dir);
			try
			{
				// The screen is opened before searching, and scope 0 then searches that open
				// screen instead of the files.
				main.OpenModule(Path.Combine(dir, "graphic", "main.modx"));
				FormEditGraphicFrame frame = (FormEditGraphicFrame)main.ActiveMdiChild;
				// Pre-order: a group before its children.
				Assert.Equal(new[] { "(current screen)|Pumps|Name|Pumps", "(current screen)|PumpStart|Name|PumpStart", "(current screen)|PumpState|Name|PumpState" },
					Find(find, "pump", 0, 0).Select(Row));
				// Module scripts are scripts, not names.
				Assert.Empty(Find(find, "OnOpen", 0, 0));
				// OnOpen is found only in the script domain, under an empty element name.
				Assert.Equal(new[] { "(current screen)||Script|OnOpen()" }, Find(find, "OnOpen", 2, 0).Select(Row));

				// A hit selects the live object in the screen that was searched.
				List<string[]> rows = Find(find, "Start pump", 1, 0);
				// The double-click selects the object in the frame that was already open, not in a
				// newly opened copy.
				DoubleClick(find, r => r[1] == "PumpStart", rows);
				Assert.Equal("PumpStart", frame.formChild.selectList.Single().objGeneral.sClassName);
			}
			finally
			{
				find.Close();
			}
		}
	}
}
