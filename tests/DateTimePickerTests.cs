/*
 * Checks the date/time picker's property page alone and through the studio. WithModal polls the
 * open forms on a WinForms timer, so a modal dialog shown inside run can be driven from a tick;
 * the tests use it for the tag selector and for the Object > Properties sheet. The first two tests
 * use a detached page through SetObjectArgs/GetObjectArgs and its private controls reached by
 * Field. The last two build a project, open the page or the main window, and check that the chosen
 * values reach the object, its modified flag and the saved file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GraphicModule;
using Studio;
using Studio.Property;
using Xunit;
using static Tests.TestForms;

namespace Tests
{
	/// <summary>The date/time picker object, its property page and Object > Properties.</summary>
	public class DateTimePickerTests
	{
		/// <summary>Runs action on the first modal form of type T that opens while run runs.</summary>
		static void WithModal<T>(Action<T> action, Action run) where T : Form
		{
			// run blocks in a modal dialog, whose message loop delivers the ticks on this thread;
			// the timer is disposed when run returns.
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					// A copy of OpenForms is walked because action may open or close forms during
					// the loop.
					foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
					{
						// Only a visible modal form of type T matches; the timer stops before
						// action, so action runs at most once, and never if no such form opens.
						if (open is T && open.Modal && open.Visible)
						{
							timer.Stop();
							action((T)open);
							return;
						}
					}
				};
				timer.Start();
				run();
			}
		}

		[Fact]
		public void EveryFieldSurvivesSetAndGet()
		{
			// Each field is given a value, so the round trip through the page's controls must
			// carry all of them.
			ObjectArgsDateTimePicker args = new ObjectArgsDateTimePicker();
			args.Mode = EnumDtpMode.Range;
			args.Format = "yyyy-MM-dd";
			args.TimeInput = EnumDtpTimeInput.NUMPAD;
			args.HideDatePad = true;
			args.nVisualTheme = EnumDtpVisualTheme.DARK;
			args.IconPosition = EnumDtpIconPosition.NONE;
			args.BoundsMode = EnumDtpBoundsMode.RECENT;
			// MinDate has seconds, so the page must keep the time part to the second.
			args.MinDate = new DateTime(2024, 3, 1, 8, 30, 15);
			args.MaxDate = new DateTime(2024, 6, 30, 17, 0, 0);
			args.RecentAmount = 12;
			args.RecentUnit = EnumDtpBoundsUnit.YEAR;
			// 5400 seconds is 90 minutes, not a whole number of hours, so the page has to hold it
			// in a smaller unit and still give back 5400.
			args.MaxSpanSeconds = 5400;
			args.StartTag = "BATCH_START";
			args.EndTag = "BATCH_END";

			using (PropertyPageObjectDateTimePicker page = new PropertyPageObjectDateTimePicker())
			{
				page.SetObjectArgs(args);
				// GetObjectArgs returns a new object rather than filling the one passed in.
				ObjectArgsDateTimePicker got = page.GetObjectArgs(args);
				Assert.NotSame(args, got);
				Assert.Equal(EnumDtpMode.Range, got.Mode);
				Assert.Equal("yyyy-MM-dd", got.Format);
				Assert.Equal(EnumDtpTimeInput.NUMPAD, got.TimeInput);
				Assert.True(got.HideDatePad);
				Assert.Equal(EnumDtpVisualTheme.DARK, got.nVisualTheme);
				Assert.Equal(EnumDtpIconPosition.NONE, got.IconPosition);
				Assert.Equal(EnumDtpBoundsMode.RECENT, got.BoundsMode);
				Assert.Equal(args.MinDate, got.MinDate);
				Assert.Equal(args.MaxDate, got.MaxDate);
				Assert.Equal(12, got.RecentAmount);
				Assert.Equal(EnumDtpBoundsUnit.YEAR, got.RecentUnit);
				Assert.Equal(5400L, got.MaxSpanSeconds);
				Assert.Equal("BATCH_START", got.StartTag);
				Assert.Equal("BATCH_END", got.EndTag);

				// A new object's defaults come back unchanged.
				ObjectArgsDateTimePicker fresh = new ObjectArgsDateTimePicker();
				page.SetObjectArgs(fresh);
				got = page.GetObjectArgs(fresh);
				Assert.Equal(EnumDtpMode.Instant, got.Mode);
				Assert.Equal("yyyy-MM-dd HH:mm:ss", got.Format);
				Assert.Equal(EnumDtpIconPosition.RIGHT, got.IconPosition);
				Assert.Equal(6, got.RecentAmount);
				Assert.Equal(EnumDtpBoundsUnit.MONTH, got.RecentUnit);
				Assert.Equal(-1L, got.MaxSpanSeconds);
				// The default dates are compared against the fresh object's own values, since the
				// test does not pin them.
				Assert.Equal(fresh.MinDate, got.MinDate);
				Assert.Equal(fresh.MaxDate, got.MaxDate);
			}
		}

		[Fact]
		public void PageEnforcesItsRules()
		{
			using (PropertyPageObjectDateTimePicker page = new PropertyPageObjectDateTimePicker())
			{
				// No time input: the date pad cannot be hidden.
				ObjectArgsDateTimePicker args = new ObjectArgsDateTimePicker();
				args.TimeInput = EnumDtpTimeInput.NONE;
				args.HideDatePad = true;
				// A max date before the min date is raised to it.
				args.MinDate = new DateTime(2025, 1, 2);
				args.MaxDate = new DateTime(2025, 1, 1);
				page.SetObjectArgs(args);
				// The check box is disabled, and the true held in the args is dropped on the way
				// out.
				Assert.False(Field<CheckBox>(page, "checkBoxHideDatePad").Enabled);
				ObjectArgsDateTimePicker got = page.GetObjectArgs(args);
				Assert.Equal(EnumDtpTimeInput.NONE, got.TimeInput);
				Assert.False(got.HideDatePad);
				// MaxDate comes back equal to MinDate, one day later than it was set.
				Assert.Equal(new DateTime(2025, 1, 2), got.MaxDate);

				// The end tag and the span only in range mode.
				Assert.False(Field<TextBox>(page, "textBoxEndTag").Enabled);
				Assert.False(Field<ComboBox>(page, "comboBoxMaxSpanMode").Enabled);
				// Checking the range button enables the end tag box and its button at once,
				// without another SetObjectArgs.
				Field<RadioButton>(page, "radioModeRange").Checked = true;
				Assert.True(Field<TextBox>(page, "textBoxEndTag").Enabled);
				Assert.True(Field<Button>(page, "buttonEndTag").Enabled);

				// Span: mode and count x unit to seconds, and back in the largest exact unit.
				ComboBox mode = Field<ComboBox>(page, "comboBoxMaxSpanMode");
				// Mode index 2 enables the count; a count of 3 with unit index 2 gives 10800
				// seconds, so that unit is the hour (3 × 3600). GetObjectArgs also accepts null
				// here.
				mode.SelectedIndex = 2;
				Assert.True(Field<NumericUpDown>(page, "numericMaxSpan").Enabled);
				Field<NumericUpDown>(page, "numericMaxSpan").Value = 3;
				Field<ComboBox>(page, "comboBoxMaxSpanUnit").SelectedIndex = 2;
				Assert.Equal(10800L, page.GetObjectArgs(null).MaxSpanSeconds);
				// Mode index 1 yields 0 whatever the count and unit hold.
				mode.SelectedIndex = 1;
				Assert.Equal(0L, page.GetObjectArgs(null).MaxSpanSeconds);
				// 172800 seconds is exactly 2 × 86400, so SetObjectArgs picks mode 2, unit index 3
				// and a count of 2 as the largest exact unit.
				args.MaxSpanSeconds = 172800;
				page.SetObjectArgs(args);
				Assert.Equal(2, mode.SelectedIndex);
				Assert.Equal(3, Field<ComboBox>(page, "comboBoxMaxSpanUnit").SelectedIndex);
				Assert.Equal(2m, Field<NumericUpDown>(page, "numericMaxSpan").Value);
			}
		}

		[Fact]
		public void TagPickerResultLandsInStartTag()
		{
			// The project has one AI tag and two ST tags; the selector lists only the two ST tags,
			// in file order.
			TestProject.Create("AI,TI-100,Temperature,1,0,0,\nST,BATCH_START,Batch start,x\nST,BATCH_END,Batch end,y\n", null);
			using (PropertyPageObjectDateTimePicker page = new PropertyPageObjectDateTimePicker())
			{
				page.Show();
				List<string> listed = new List<string>();
				// Inside the selector the listed names are recorded, the last row is chosen and
				// the OK handler is called directly.
				WithModal<DialogTag.FormSelectTag>(delegate(DialogTag.FormSelectTag select)
				{
					ListView list = Field<ListView>(select, "listViewTag");
					foreach (ListViewItem item in list.Items) listed.Add(item.Text);
					list.Items[list.Items.Count - 1].Selected = true;
					Call(select, "buttonOK_Click", select, EventArgs.Empty);
				}, delegate { Call(page, "buttonStartTag_Click", page, EventArgs.Empty); });
				Assert.Equal(new[] { "BATCH_START", "BATCH_END" }, listed.ToArray());
				// BATCH_END, chosen for the start tag, lands in StartTag whatever the tag's name.
				Assert.Equal("BATCH_END", page.GetObjectArgs(null).StartTag);
			}
		}

		[Fact]
		public void PropertiesEditTheSelectedPickerAndSaveKeepsThem()
		{
			// The module holds a text object at index 0 and the picker at index 1, so GetPoint(1)
			// refers to the picker both after opening and after reloading.
			string dir = TestProject.Create();
			Directory.CreateDirectory(Path.Combine(dir, "graphic"));
			string path = Path.Combine(Path.Combine(dir, "graphic"), "dtp.modx");
			ObjectRoot root = new ObjectRoot();
			ObjectDateTimePicker picker = new ObjectDateTimePicker();
			picker.objGeneral.sClassName = "ReportDate";
			// 9 differs from the default 6, so the page showing 9 proves the value was read from
			// the file.
			picker.ObjectArgs.RecentAmount = 9;
			root.groupRoot.listObject.Add(new ObjectText());
			root.groupRoot.listObject.Add(picker);
			root.Save(path);

			using (FormMain main = new FormMain())
			{
				main.Show();
				main.OpenModule(path);
				FormEditGraphicFrame frame = (FormEditGraphicFrame)main.ActiveMdiChild;
				ObjectDateTimePicker opened = (ObjectDateTimePicker)frame.formChild.workThis.obj.groupRoot.GetPoint(1);
				Assert.Equal(9, opened.ObjectArgs.RecentAmount);
				// The selection is cleared, the picker flagged and the list rebuilt, so Object >
				// Properties acts on the picker.
				frame.formChild.SelectListClear(frame.formChild.workThis);
				opened.bOnStudioSelected = true;
				frame.formChild.SelectListReMake();

				ToolStripItem properties = ((ToolStripMenuItem)main.MainMenuStrip.Items["objectToolStripMenuItem"]).DropDownItems["propertiesToolStripMenuItem"];
				int recentShown = 0;
				// The date/time page is found among the sheet's child controls; its shown recent
				// amount is recorded, range mode and a start tag are set, and the sheet is
				// accepted.
				WithModal<FormPropertyObject>(delegate(FormPropertyObject sheet)
				{
					PropertyPageObjectDateTimePicker page = null;
					foreach (Control c in sheet.Controls) if (c is PropertyPageObjectDateTimePicker) page = (PropertyPageObjectDateTimePicker)c;
					recentShown = (int)Field<NumericUpDown>(page, "numericRecent").Value;
					Field<RadioButton>(page, "radioModeRange").Checked = true;
					Field<TextBox>(page, "textBoxStartTag").Text = "BATCH_START";
					((Button)sheet.AcceptButton).PerformClick();
				}, delegate { properties.PerformClick(); });

				Assert.Equal(9, recentShown);
				Assert.Equal(EnumDtpMode.Range, opened.ObjectArgs.Mode);
				Assert.Equal("BATCH_START", opened.ObjectArgs.StartTag);
				// The edits land on the opened object itself and mark the module modified; File >
				// Save then clears the flag.
				Assert.True(frame.formChild.workThis.bModified);

				((ToolStripMenuItem)main.MainMenuStrip.Items["fileToolStripMenuItem"]).DropDownItems["saveToolStripMenuItem"].PerformClick();
				Assert.False(frame.formChild.workThis.bModified);
			}

			// A fresh ObjectRoot loaded from the saved path shows the picker kept its type, the
			// edited fields and the untouched recent amount.
			ObjectRoot again = new ObjectRoot();
			Assert.True(again.LoadQuiet(null, path));
			ObjectDateTimePicker saved = (ObjectDateTimePicker)again.groupRoot.GetPoint(1);
			Assert.Equal(EnumObjectType.ObjectType_DateTimePicker, again.groupRoot.GetObjectType(1));
			Assert.Equal(EnumDtpMode.Range, saved.ObjectArgs.Mode);
			Assert.Equal("BATCH_START", saved.ObjectArgs.StartTag);
			Assert.Equal(9, saved.ObjectArgs.RecentAmount);
		}
	}
}
