/*
 * Tests the studio main window and the graphic screen files it edits. The tests open a .modx
 * screen into an editor frame with its nested groups and scripts, save and reload it, and check
 * that broken files are refused. They also check that the main menu is trimmed by the edition
 * stored in the configuration, that commands run through the Ctrl+P menu search, and that studio
 * settings save and load. ScreenXml and WriteScreen supply the screen these tests read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AutoLibLocal;
using GraphicModule;
using Studio;
using Xunit;

namespace Tests
{
	public class StudioTests
	{
		/// <summary>A screen with module and object scripts and a mouse group holding a button and a group.</summary>
		public const string ScreenXml =
			"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
			"<ObjectRoot xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n" +
			" <scriptModuleStart><Script>OnOpen()</Script></scriptModuleStart>\n" +
			" <groupRoot><listObject>\n" +
			"  <ObjectExpand xsi:type=\"ObjectText\"><objGeneral><sClassName>Title</sClassName></objGeneral>" +
			"<ObjectArgs><text>Plant overview</text></ObjectArgs></ObjectExpand>\n" +
			"  <ObjectExpand xsi:type=\"ObjectPublicGroupLayer\"><nObjectType>ObjectType_MouseGroupLayer</nObjectType>" +
			"<objGeneral><sClassName>Pumps</sClassName></objGeneral><listObject>\n" +
			"   <ObjectExpand xsi:type=\"ObjectButtonPublic\"><objGeneral><sClassName>PumpStart</sClassName>" +
			"<sObjectDescription>starts pump one</sObjectDescription></objGeneral>" +
			"<expandScript><scriptMouseLeftUp><Script>SetTag(\"PUMP_RUN\", 1)</Script></scriptMouseLeftUp>" +
			"<scriptVisible><script><Script>PumpVisible()</Script></script></scriptVisible></expandScript><Text>Start pump</Text></ObjectExpand>\n" +
			"   <ObjectExpand xsi:type=\"ObjectPublicGroupLayer\"><objGeneral><sClassName>Inner</sClassName></objGeneral><listObject>\n" +
			"    <ObjectExpand xsi:type=\"ObjectSingleText\"><objGeneral><sClassName>PumpState</sClassName><sOnStudioTitle>state</sOnStudioTitle></objGeneral>" +
			"<ObjectArgs><text>stopped</text></ObjectArgs></ObjectExpand>\n" +
			"   </listObject></ObjectExpand>\n" +
			"  </listObject></ObjectExpand>\n" +
			" </listObject></groupRoot>\n" +
			"</ObjectRoot>\n";

		public static string WriteScreen(string dir, string name)
		{
			Directory.CreateDirectory(Path.Combine(dir, "graphic"));
			// Screens go under a graphic folder of the given directory and are written as UTF-8.
			string path = Path.Combine(Path.Combine(dir, "graphic"), name);
			File.WriteAllText(path, ScreenXml, Encoding.UTF8);
			return path;
		}

		[Fact]
		public void OpenModuleShowsTheScreenWithNestedGroupsAndScriptsOnce()
		{
			string path = WriteScreen(TestProject.Create(), "main.modx");
			using (FormMain main = new FormMain())
			{
				main.Show();
				main.OpenModule(path);
				FormEditGraphicFrame frame = (FormEditGraphicFrame)main.ActiveMdiChild;
				// The frame's child holds the loaded ObjectRoot, so the checks run on what the
				// file turned into.
				ObjectRoot root = frame.formChild.workThis.obj;
				Assert.Equal("OnOpen()", root.scriptModuleStart.Script);
				// Elements missing from the file, such as scriptModuleEnd and scriptMouseLeftDown,
				// load as null.
				Assert.Null(root.scriptModuleEnd);
				// Only the title text and the Pumps mouse group sit at the top level; the button
				// and the inner group are children of Pumps.
				Assert.Equal(2, root.groupRoot.GetObjectHap());
				Assert.Equal("Plant overview", ((ObjectText)root.groupRoot.GetPoint(0)).ObjectArgs.text);
				Assert.Equal(EnumObjectType.ObjectType_MouseGroupLayer, root.groupRoot.GetObjectType(1));
				ObjectPublicGroupLayer pumps = (ObjectPublicGroupLayer)root.groupRoot.GetPoint(1);
				ObjectButtonPublic button = (ObjectButtonPublic)pumps.GetPoint(0);
				Assert.Equal("Start pump", button.Text);
				Assert.Equal("SetTag(\"PUMP_RUN\", 1)", button.expandScript.scriptMouseLeftUp.Script);
				Assert.Equal("PumpVisible()", button.expandScript.scriptVisible.script.Script);
				Assert.Null(button.expandScript.scriptMouseLeftDown);
				// The inner group has no nObjectType element and is expected as GroupLayerType,
				// while Pumps names ObjectType_MouseGroupLayer.
				Assert.Equal(EnumObjectType.GroupLayerType, pumps.GetObjectType(1));
				Assert.Equal("PumpState", ((ObjectExpand)((ObjectPublicGroupLayer)pumps.GetPoint(1)).GetPoint(0)).objGeneral.sClassName);

				// Opening it again brings the same window forward.
				main.OpenModule(path);
				Assert.Single(main.MdiChildren);
				Assert.Same(frame, main.ActiveMdiChild);
			}
		}

		[Fact]
		public void SavedScreenLoadsBackAndABadFileIsRefused()
		{
			string dir = TestProject.Create();
			ObjectRoot root = new ObjectRoot();
			Assert.True(root.LoadQuiet(null, WriteScreen(dir, "a.modx")));
			string copy = Path.Combine(dir, "b.modx");
			root.Save(copy);
			ObjectRoot again = new ObjectRoot();
			Assert.True(again.LoadQuiet(null, copy));
			// Reading the state text three levels deep shows the nested groups were written and
			// read back.
			Assert.Equal("stopped", ((ObjectSingleText)((ObjectPublicGroupLayer)((ObjectPublicGroupLayer)again.groupRoot.GetPoint(1)).GetPoint(1)).GetPoint(0)).ObjectArgs.text);

			string bad = Path.Combine(dir, "bad.modx");
			// A truncated XML file, bytes that are not XML at all and a path that does not exist
			// must each make LoadQuiet return false rather than throw.
			File.WriteAllText(bad, "<ObjectRoot><groupRoot>");
			Assert.False(new ObjectRoot().LoadQuiet(null, bad));
			File.WriteAllBytes(bad, new byte[] { 0, 1, 2, 3 });
			Assert.False(new ObjectRoot().LoadQuiet(null, bad));
			Assert.False(new ObjectRoot().LoadQuiet(null, Path.Combine(dir, "missing.modx")));
		}

		static FormMain NewMainWindow(string edition)
		{
			// The edition is stored before the window is built and cleared in finally, which runs
			// only after Show and the DoEvents pass. So the window must pick the edition up during
			// construction, Show or that pass.
			TotalConfig.SaveRegAutoBaseConfig("Studio", "Config", "Edition", edition);
			try
			{
				FormMain main = new FormMain();
				main.Show();
				Application.DoEvents();
				return main;
			}
			finally
			{
				TotalConfig.SaveRegAutoBaseConfig("Studio", "Config", "Edition", "");
			}
		}

		[Fact]
		public void ZIoTEditionTrimsTheMainMenu()
		{
			using (FormMain main = NewMainWindow("ZIoT"))
			{
				ToolStripItemCollection items = main.MainMenuStrip.Items;
				// Edit may be absent altogether or only hidden, and either way it must not be
				// available.
				Assert.False(items["editToolStripMenuItem"] != null && items["editToolStripMenuItem"].Available);
				Assert.False(items["windowToolStripMenuItem"].Available);
				ToolStripItemCollection file = ((ToolStripMenuItem)items["fileToolStripMenuItem"]).DropDownItems;
				Assert.True(file["saveToolStripMenuItem"].Available);
				// In the ZIoT edition, File keeps Save but hides Open and Exit.
				Assert.False(file["openToolStripMenuItem"].Available);
				Assert.False(file["exitToolStripMenuItem"].Available);
			}
			// The Standard edition shows the items that ZIoT hides.
			using (FormMain main = NewMainWindow("Standard"))
			{
				Assert.True(main.MainMenuStrip.Items["windowToolStripMenuItem"].Available);
				Assert.True(((ToolStripMenuItem)main.MainMenuStrip.Items["fileToolStripMenuItem"]).DropDownItems["exitToolStripMenuItem"].Available);
			}
		}

		/// <summary>Ctrl+P, the query typed into the box, Enter; true when the command ran (Exit closed the window).</summary>
		static bool SearchAndRun(FormMain main, string query)
		{
			// The handler stays attached for the window's life, and closed goes true only if the
			// search actually ran Exit and closed the form.
			bool closed = false;
			main.FormClosed += delegate { closed = true; };
			Message msg = new Message();
			object[] args = { msg, Keys.Control | Keys.P };
			// Ctrl+P goes through Form.ProcessCmdKey, which must report the key as handled.
			Assert.True((bool)typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, args));
			TextBox box = (TextBox)((ToolStripControlHost)main.MainMenuStrip.Items["studioMenuSearchBox"]).Control;
			box.Text = query;
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
			// Several DoEvents passes let any work queued by the Enter key run before closed is
			// read.
			for (int i = 0; i < 5; i++) Application.DoEvents();
			return closed;
		}

		[Fact]
		public void MenuSearchRunsAVisibleCommandAndNotAHiddenOne()
		{
			// Exit is hidden in ZIoT, so the search must not run it; in Standard the same search
			// closes the window.
			using (FormMain main = NewMainWindow("ZIoT"))
				Assert.False(SearchAndRun(main, "Exit"));
			using (FormMain main = NewMainWindow("Standard"))
				Assert.True(SearchAndRun(main, "Exit"));
		}

		/// <summary>A serializable type that is not a setting; it notes when a formatter builds one.</summary>
		[Serializable]
		public class NotSettings : System.Runtime.Serialization.IDeserializationCallback
		{
			/// <summary>
			/// Set only from OnDeserialization, so it stays false unless something builds an
			/// instance from serialized data.
			/// </summary>
			public static bool built;
			public void OnDeserialization(object sender) { built = true; }
		}

		[Fact]
		public void SettingsSurviveSaveAndLoad()
		{
			// config.total is replaced before saving, so only the two values set here differ from
			// the defaults.
			config.total = new ConfigTotal();
			config.total.nGuideLineUnitX = 37;
			config.total.lGuideLineColor = System.Drawing.Color.Red;
			config.Save();
			config.total = new ConfigTotal();
			// Load has to bring back the saved values, because the object in place before it is a
			// fresh default one.
			config.Load();
			Assert.Equal(37, config.total.nGuideLineUnitX);
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), config.total.lGuideLineColor.ToArgb());

			// A file naming another type is not built and the settings stay.
			File.WriteAllText(Application.CommonAppDataPath + @"\Studio.cfg", "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>" +
				"<a1:StudioTests_x002B_NotSettings id=\"ref-1\" xmlns:a1=\"http://schemas.microsoft.com/clr/nsassem/Tests/Tests\">" +
				"</a1:StudioTests_x002B_NotSettings></SOAP-ENV:Body></SOAP-ENV:Envelope>");
			config.Load();
			// No NotSettings instance was built, and the values loaded earlier are still in place.
			Assert.False(NotSettings.built);
			Assert.Equal(37, config.total.nGuideLineUnitX);
			// Default settings are saved last so that the file written here carries nothing into
			// later runs.
			config.total = new ConfigTotal();
			config.Save();
		}
	}
}
