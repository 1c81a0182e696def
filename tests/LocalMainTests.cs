/*
 * Tests the local main program: menu files loaded from a project's Menu folder into a Windows
 * Forms MainMenu, the comma-field reader, the duplex state lookup, and the main window's menu
 * actions. Load writes the menu text into a fresh project directory and loads it with the given
 * callback. Known is that callback here: only ID_OK gets a handler, so every other id is expected
 * to come out as an error item. The tests share static configuration such as
 * TotalConfig.sDirWorkProject.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using AutoLibLocal;
using LocalMain;
using NetTools;
using Xunit;

namespace Tests
{
	public class LocalMainTests
	{
		static MainMenu Load(string menuText, C_Menu.CallBack callback)
		{
			string dir = TestProject.Create();
			Directory.CreateDirectory(Path.Combine(dir, "Menu"));
			File.WriteAllText(Path.Combine(dir, "Menu", "startup.mnux"), menuText, Encoding.UTF8);
			return C_Menu.LoadAutoBaseMenu(callback);
		}

		static EventHandler Known(string id)
		{
			return id == "ID_OK" ? new EventHandler(delegate { }) : null;
		}

		[Fact]
		public void MenuFileBuildsNestedPopupsWithFlagsAndShortcuts()
		{
			MainMenu menu = Load(
				"BEGIN\nPOPUP,\"&File\"\nBEGIN\nMENUITEM,\"&Open\\tCtrl+O\",ID_OK,,CtrlO\nMENUITEM,SEPARATOR\n" +
				"POPUP,Sub\nBEGIN\nMENUITEM,Gray,ID_OK,GRAYED\nMENUITEM,Check,ID_OK,CHECKED\nEND\n" +
				"MENUITEM,Bad,ID_UNKNOWN\nMENUITEM,After,ID_OK\nEND\nEND\n", Known);
			MenuItem file = menu.MenuItems[0];
			Assert.Equal("&File", file.Text);
			Assert.Equal("&Open\tCtrl+O", file.MenuItems[0].Text);
			Assert.Equal(Shortcut.CtrlO, file.MenuItems[0].Shortcut);
			Assert.Equal("-", file.MenuItems[1].Text);
			Assert.False(file.MenuItems[2].MenuItems[0].Enabled);
			Assert.True(file.MenuItems[2].MenuItems[1].Checked);
			Assert.StartsWith("Error:ID_UNKNOWN(Line-11)", file.MenuItems[3].Text);
			Assert.Equal("After", file.MenuItems[4].Text);
		}

		[Fact]
		public void MenuFileWithoutEndIsTruncatedWithAnError()
		{
			// The inner BEGIN is never closed, so the popup keeps the one item it read and gets a
			// single error item at the end of the text.
			MainMenu menu = Load("BEGIN\nPOPUP,File\nBEGIN\nMENUITEM,One,ID_OK\n", Known);
			MenuItem file = menu.MenuItems[0];
			Assert.Equal("One", file.MenuItems[0].Text);
			Assert.StartsWith("Error:", file.MenuItems[1].Text);
			Assert.Equal(2, file.MenuItems.Count);
		}

		[Fact]
		public void NoMenuFileGivesNull()
		{
			// No Menu folder is written, so there is no menu file to read.
			TotalConfig.sDirWorkProject = TestProject.Create();
			Assert.Null(C_Menu.LoadAutoBaseMenu(Known));
		}

		[Fact]
		public void CommaBlockStringGivesEmptyFieldsPastTheEndOfTheLine()
		{
			CommaBlockString csv = new CommaBlockString();
			string s = "x";
			int n = 7;
			csv.Set("MENUITEM,\"a,b\",");
			csv.GetString(ref s);
			Assert.Equal("MENUITEM", s);
			csv.GetString(ref s);
			Assert.Equal("\"a,b\"", s);
			// The quoted field keeps its quotes and its inner comma, and the trailing comma still
			// leaves one empty field to read.
			Assert.False(csv.IsEOS());
			csv.GetString(ref s);
			Assert.Equal("", s);
			Assert.True(csv.IsEOS());
			// Reads past the end overwrite the ref value with an empty string or zero rather than
			// leaving the old value.
			s = "previous";
			csv.GetString(ref s);
			csv.GetInt(ref n);
			Assert.Equal("", s);
			Assert.Equal(0, n);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void Drop()
		{
			new DuplexInfo();
		}

		[Fact]
		public void DuplexInfoReadsTheStateFileThroughTheNativeStandIn()
		{
			string state = Path.Combine(TestProject.Create(), "duplex.txt");
			// The assertions below read each line as index,value, and an index the file does not
			// list, such as 9, gives 0.
			File.WriteAllText(state, "0,1\n1,0\n7,42\n");
			Environment.SetEnvironmentVariable("DUPXINFO_STATE", state);
			try
			{
				DuplexInfo info = new DuplexInfo();
				Assert.Equal(1, info.GetDI(EnumDuplexInfo.DuplexActive));
				Assert.Equal(0, info.GetDI(EnumDuplexInfo.DuplexStandby));
				Assert.Equal(42, info.GetDI((EnumDuplexInfo)7));
				Assert.Equal(0, info.GetDI((EnumDuplexInfo)9));
				// Another instance collected while this one is in use leaves the library initialised.
				Drop();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Assert.Equal(1, info.GetDI(EnumDuplexInfo.DuplexActive));
			}
			finally
			{
				Environment.SetEnvironmentVariable("DUPXINFO_STATE", null);
			}
		}

		[Fact]
		public void MainWindowMenuRunsMenuScriptsAndShowsUnknownIds()
		{
			Load("BEGIN\nMENUITEM,Five,ID_MENU_SCRIPT_05\nMENUITEM,Six,ID_MENU_SCRIPT_06\nMENUITEM,Odd,ID_ODD\nEND\n", Known);
			// The control folder goes into the project directory that Load prepared, reached here
			// through TotalConfig.sDirWorkProject.
			string control = Path.Combine(TotalConfig.sDirWorkProject, "control");
			Directory.CreateDirectory(control);
			File.WriteAllText(Path.Combine(control, "menu5.ctlx"), "first line\nsecond\n");
			using (FormMain form = new FormMain())
			{
				StatusBar status = form.Controls.OfType<StatusBar>().Single();
				form.Menu.MenuItems[0].PerformClick();
				// Status panel 1 shows the first line of menu5.ctlx. menu6.ctlx is never written,
				// so item six reports it missing, and ID_ODD has no handler, so it becomes an
				// error item.
				Assert.Equal("Menu script 5 ran: first line", status.Panels[1].Text);
				form.Menu.MenuItems[1].PerformClick();
				Assert.Equal("Menu script 6 does not exist", status.Panels[1].Text);
				Assert.StartsWith("Error:ID_ODD", form.Menu.MenuItems[2].Text);
			}
		}
	}
}
