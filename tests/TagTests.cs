/*
 * Exercises tag-file parsing, change detection, user rights and the tag picker dialog against
 * throwaway project folders. Each test starts with WriteProject, which sets a new current project
 * and loads its tag file, so later calls read that project. The tests share static state: the
 * loaded tag list, the change checker and the user info. That is why they depend on the
 * assembly-level setting that turns off parallel runs. Picker tests show the form non-modally,
 * while the SelectAi test closes the modal dialog from a timer tick.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoLib;
using DialogTag;
using Xunit;

namespace Tests
{
	public class TagTests
	{
		/// <summary>
		/// Good and malformed lines are mixed on purpose. Six tags survive, so the blank line, the
		/// unknown kind, the short line, the non-numeric flags and the empty name are all dropped.
		/// The quoted description keeps its inner comma.
		/// </summary>
		const string TagText =
			"AI,TI-100,\"Tank, temperature\",21.5,0,0,SP-100\n" +
			"AO,SP-100,Setpoint,20\n" +
			"\n" +
			"DI,PUMP1,Pump run,1\n" +
			"DO,VALVE1,Valve open,0\n" +
			"ST,BATCH,Batch name,B-7\n" +
			"XX,BAD1,unknown kind,0\n" +
			"AI,BAD2,too few fields,1\n" +
			"AI,BAD3,flags not a number,1,x,0,SP-100\n" +
			"DI,,no name,0\n" +
			"AI,PI-200,Pressure,3.2,2,2,\n";

		/// <summary>
		/// Load must run after Create, because it reads tag.txt from the project folder that Create
		/// has just set.
		/// </summary>
		static string WriteProject(string tags, string user)
		{
			string dir = TestProject.Create(tags, user);
			TagLib.Load();
			return dir;
		}

		[Fact]
		public void TagFileIsParsedAndMalformedLinesAreSkipped()
		{
			WriteProject(TagText, null);
			Assert.Equal(new[] { "TI-100", "SP-100", "PUMP1", "VALVE1", "BATCH", "PI-200" },
				TagLib.arrayTag.Cast<TagClass>().Select(t => t.tag).ToArray());

			// GetStructAI reports the record's position through this one-element array, passed by
			// ref.
			int[] index = new int[1];
			// Lookup ignores case, so "ti-100" finds TI-100 at position 0.
			TagAiClass ai = TagLib.GetStructAI("ti-100", ref index);
			Assert.Equal(0, index[0]);
			Assert.Equal("Tank, temperature", ai.desc);
			Assert.Equal("21.5", ai.value);
			Assert.Equal(0, ai.cTagLinkType);
			Assert.Equal("SP-100", ai.sSubOutAnalogSP);
			// A trailing empty field is accepted, and the line still parses.
			Assert.Equal(2, TagLib.GetStructAI("PI-200", ref index).wProtectFlags);

			// The setpoint is an AO: it is found by index, but it is no AI record.
			Assert.Null(TagLib.GetStructAI("SP-100", ref ai.nSubOutAnalogSP));
			// SP-100 sits at position 1, so the index is written even though no AI record is
			// returned.
			Assert.Equal(1, ai.nSubOutAnalogSP[0]);
			TagLib.GetStructAI("NOPE", ref index);
			// An unknown name leaves TAG_NOT_FOUND in the index.
			Assert.Equal(TagLib.TAG_NOT_FOUND, index[0]);
		}

		[Fact]
		public void TagListIsReadAgainWhenTheFileOrProjectChanges()
		{
			string dir = WriteProject("ST,A,first,x\n", null);
			// Just after loading, no change is seen. Appending a line is reported as a change, and
			// GetTagList rereads the file, so the next check is clean again.
			Assert.False(TagEditor.Editor.checkTagFileChanged.IsChanged());
			File.AppendAllText(Path.Combine(dir, "Tag", "tag.txt"), "ST,B,second,y\n");
			Assert.True(TagEditor.Editor.checkTagFileChanged.IsChanged());
			Assert.Equal(2, TagLib.GetTagList("ST").Count);
			Assert.False(TagEditor.Editor.checkTagFileChanged.IsChanged());

			// Switching to a new, empty project also counts as a change, and with no tag file the
			// list comes back empty.
			TestProject.Create();
			Assert.True(TagEditor.Editor.checkTagFileChanged.IsChanged());
			Assert.Empty(TagLib.GetTagList("ST"));
		}

		[Fact]
		public void UserRightsComeFromTheUserFile()
		{
			// Names in the user file are trimmed and matched without case. "*" grants every tag,
			// and an empty file makes Load fail and grants nothing.
			WriteProject("", "op1, TI-100 ,BATCH\n");
			Assert.True(SharedData.userInfo.Load());
			Assert.True(SharedData.userInfo.IsHaveTagRight("ti-100"));
			Assert.True(SharedData.userInfo.IsHaveTagRight("BATCH"));
			Assert.False(SharedData.userInfo.IsHaveTagRight("PUMP1"));

			WriteProject("", "admin,*\n");
			SharedData.userInfo.Load();
			Assert.True(SharedData.userInfo.IsHaveTagRight("PUMP1"));

			WriteProject("", "");
			Assert.False(SharedData.userInfo.Load());
			Assert.False(SharedData.userInfo.IsHaveTagRight("PUMP1"));
		}

		/// <summary>
		/// Show is non-modal, so the test can drive the list and buttons directly.
		/// </summary>
		static ListView ShowPicker(FormSelectTag form)
		{
			form.Show();
			return (ListView)form.Controls["listViewTag"];
		}

		[Fact]
		public void PickerListsEnabledKindsAndReturnsOneTag()
		{
			WriteProject(TagText, null);
			using (FormSelectTag form = new FormSelectTag())
			{
				form.bUseTagDI = true;
				form.bUseTagST = true;
				ListView list = ShowPicker(form);
				Assert.Equal(new[] { "PUMP1", "BATCH" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
				Assert.False(form.checkBoxMultiSelect.Visible);
				Assert.False(list.MultiSelect);

				((Button)form.Controls["buttonOK"]).PerformClick();
				// Pressing OK with nothing selected leaves the form open.
				Assert.True(form.Visible);

				// Item 1 is BATCH, because only the DI and ST kinds are listed.
				list.Items[1].Selected = true;
				((Button)form.Controls["buttonOK"]).PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal("BATCH", form.sTag);
				Assert.Equal("Batch name", form.sDesc);
				Assert.Equal(1, form.GetSelectedTagCount());
				Assert.Equal(form.sTag, form.GetSelectedFullTagName(0));
			}
		}

		[Fact]
		public void PickerReturnsSeveralTagsInListOrderWhenMultiSelectIsOn()
		{
			WriteProject(TagText, null);
			using (FormSelectTag form = new FormSelectTag())
			{
				form.bUseTagAI = form.bUseTagAO = form.bUseTagDI = form.bUseTagDO = form.bUseTagST = true;
				form.bUseMultiSelection = true;
				ListView list = ShowPicker(form);
				Assert.True(form.checkBoxMultiSelect.Visible);
				form.checkBoxMultiSelect.Checked = true;
				Assert.True(list.MultiSelect);
				// Items 5 and 3 are expected to be BATCH and PUMP1. Though picked in that order,
				// they come back in list order, and sTag holds the first.
				list.Items[5].Selected = true;
				list.Items[3].Selected = true;
				((Button)form.Controls["buttonOK"]).PerformClick();
				Assert.Equal(2, form.GetSelectedTagCount());
				Assert.Equal("PUMP1", form.GetSelectedFullTagName(0));
				Assert.Equal("BATCH", form.GetSelectedFullTagName(1));
				Assert.Equal("PUMP1", form.sTag);
			}
		}

		[Fact]
		public void SelectAiOffersOnlyAiTags()
		{
			WriteProject(TagText, null);
			string[] listed = null;
			// SelectAi shows the dialog modally and blocks. A timer tick therefore finds the open
			// form, records its items, picks PI-200 at index 1 and clicks OK to end the modal
			// loop. The timer is stopped first so the tick does not repeat.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				FormSelectTag form = Application.OpenForms.OfType<FormSelectTag>().FirstOrDefault();
				if (form == null)
					return;
				timer.Stop();
				ListView list = (ListView)form.Controls["listViewTag"];
				listed = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				list.Items[1].Selected = true;
				((Button)form.Controls["buttonOK"]).PerformClick();
			};
			timer.Start();
			string tag, desc;
			Assert.Equal(DialogResult.OK, SelectTag.SelectAi(out tag, out desc));
			Assert.Equal(new[] { "TI-100", "PI-200" }, listed);
			Assert.Equal("PI-200", tag);
			Assert.Equal("Pressure", desc);
		}
	}
}
