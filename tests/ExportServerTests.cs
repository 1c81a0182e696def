/*
 * Tests for the export-server settings: the FormOneServer SetStruct and GetStruct round trip and
 * its OK checks, filling its tag table from the tag picker, and FormMain saving and reloading its
 * server list. Server builds a ClassServer from alternating address and tag arguments. Map
 * flattens its tags to address=tag text in list order, so one string comparison checks both
 * content and order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLib;
using DialogTag;
using ExportLib;
using ExportServer;
using Xunit;

namespace Tests
{
	public class ExportServerTests
	{
		/// <summary>
		/// The arguments must come as an even count of int, string pairs; each pair becomes one
		/// ExportTag in the order given.
		/// </summary>
		static ClassServer Server(params object[] addressTag)
		{
			ClassServer server = new ClassServer();
			server.port = 502;
			server.protocol = "StubDriver";
			server.protocol_option = "unit=1";
			server.nDisconnectTimeOutOnNoSignal = 60;
			for (int i = 0; i < addressTag.Length; i += 2)
			{
				ExportTag tag = new ExportTag();
				tag.address = (int)addressTag[i];
				tag.tag = (string)addressTag[i + 1];
				server.arrayTag.Add(tag);
			}
			return server;
		}

		static string Map(ClassServer server)
		{
			return string.Join(" ", server.arrayTag.Cast<ExportTag>().Select(t => t.address + "=" + t.tag));
		}

		static Control Find(Form form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		[Fact]
		public void ServerSurvivesSetStructAndGetStruct()
		{
			using (FormOneServer form = new FormOneServer())
			{
				// A new server fits the dialog's ranges as it is.
				form.SetStruct(new ClassServer());
				// A default ClassServer passes through the dialog unchanged in range terms and
				// comes back with port 1000 and no tags.
				ClassServer fresh = form.GetStruct();
				Assert.Equal(1000, fresh.port);
				Assert.Empty(fresh.arrayTag);

				// Traced to 0=A 5=B2 9999=C: the tags come back sorted by address, the 10000 entry
				// is dropped, and of the two tags at 5 only the later B2 stays.
				ClassServer server = Server(9999, "C", 0, "A", 10000, "X", 5, "B", 5, "B2");
				server.bUseTestValue = true;
				form.SetStruct(server);
				// No status tag: its picker button is off with its text box.
				Assert.False(Find(form, "buttonStatusTag").Enabled);
				ClassServer back = form.GetStruct();
				Assert.Equal(502, back.port);
				Assert.Equal("StubDriver", back.protocol);
				Assert.Equal("unit=1", back.protocol_option);
				Assert.Equal(60, back.nDisconnectTimeOutOnNoSignal);
				Assert.True(back.bUseTestValue);
				Assert.False(back.bUseStatusTag);
				Assert.Equal("0=A 5=B2 9999=C", Map(back));
			}
		}

		static void ClickOK(Form form)
		{
			((Button)Find(form, "buttonOK")).PerformClick();
		}

		[Fact]
		public void OkNeedsAProtocolAndTheStatusTagWhenItIsOn()
		{
			using (FormOneServer form = new FormOneServer())
			{
				ClassServer server = Server();
				server.protocol = "";
				form.SetStruct(server);
				int step = 0;
				DialogResult result = DialogResult.None;
				// Run calls the callback for each form that appears, and step counts those forms,
				// so even steps are the server dialog and odd steps are error boxes closed by the
				// default branch.
				List<string> seen = DialogControlTests.Run(o => result = form.ShowDialog(o), f =>
				{
					switch (step++)
					{
						case 0: ClickOK(f); break;
						// Step 2 fixes the protocol but turns the status tag on with no tag, which
						// raises the second error.
						case 2:
							Find(f, "comboBoxProtocol").Text = "StubDriver";
							((CheckBox)Find(f, "checkBoxStatusTag")).Checked = true;
							ClickOK(f);
							break;
						case 4:
							Find(f, "textBoxStatusTag").Text = "TI-100";
							ClickOK(f);
							break;
						default: f.Close(); break;
					}
				});
				// Each entry is a shown form's type and caption, in the order the forms appeared.
				Assert.Equal(new[] { "FormOneServer|Export Server", "MessageBoxForm|Protocol error",
					"FormOneServer|Export Server", "MessageBoxForm|Status Tag needed", "FormOneServer|Export Server" }, seen);
				Assert.Equal(DialogResult.OK, result);
				Assert.Equal("TI-100", form.GetStruct().statusTag);
			}
		}

		[Fact]
		public void PickedTagsFillRowsFromTheFirstRow()
		{
			// The project gets three tags; the picker's first and third rows, TI-100 and BATCH,
			// are picked below.
			TestProject.Create("AI,TI-100,T,1,0,2,\nDI,PUMP1,P,0\nST,BATCH,B,x\n", null);
			using (FormOneServer form = new FormOneServer())
			{
				form.SetStruct(Server(7, "OLD"));
				int step = 0;
				DialogControlTests.Run(o => form.ShowDialog(o), f =>
				{
					switch (step++)
					{
						// The click is posted with BeginInvoke so it runs only after the tab
						// switch has built the list's handle.
						case 0:
							((TabControl)Find(f, "tabControl1")).SelectedIndex = 1;
							// After the list's handle is complete.
							f.BeginInvoke(new MethodInvoker(delegate { ((Button)Find(f, "buttonTagModify")).PerformClick(); }));
							break;
						case 1:
							FormSelectTag picker = (FormSelectTag)f;
							picker.checkBoxMultiSelect.Checked = true;
							ListView list = (ListView)Find(f, "listViewTag");
							list.Items[0].Selected = true;
							list.Items[2].Selected = true;
							ClickOK(f);
							break;
						default: ClickOK(f); break;
					}
				});
				// Picked tags fill addresses 0 and 1 from the top of the table, and the existing
				// 7=OLD stays in place.
				Assert.Equal("0=TI-100 1=BATCH 7=OLD", Map(form.GetStruct()));
			}
		}

		[Fact]
		public void SavedServerListIsReadBack()
		{
			TestProject.Create();
			using (FormMain main = new FormMain())
			{
				Assert.Empty(main.arrayServer);
				ClassServer server = Server(0, "TI-100", 3, "BATCH");
				server.bUseStatusTag = true;
				server.statusTag = "PI-200";
				main.arrayServer.Add(server);
				// The first FormMain is disposed after saving, so the second one can read the list
				// only from what SaveServers wrote.
				main.SaveServers();
			}
			using (FormMain main = new FormMain())
			{
				ClassServer back = (ClassServer)main.arrayServer.Cast<ClassServer>().Single();
				Assert.Equal(502, back.port);
				Assert.Equal("unit=1", back.protocol_option);
				Assert.Equal("0=TI-100 3=BATCH", Map(back));
				Assert.Equal("PI-200", back.statusTag);
				Assert.True(back.bUseStatusTag);
			}
		}
	}
}
