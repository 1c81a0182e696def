/*
 * The editor's MDI main window opens screens (.modx) and reports (.rptx) as child windows.
 * OpenModule and OpenReport first look for an open child with the same full path, ignoring case,
 * and only activate it when one is found. The File menu picks between them by file extension, and
 * Save acts on whichever kind of child is active. Ctrl+P is taken before the menus see it and
 * moves focus to the menu search box, which the constructor installs after any edition menu policy
 * has run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;
using GraphicModule;
using ReportModule;

namespace Studio
{
	/// <summary>The editor's MDI main window.</summary>
	public partial class FormMain : Form
	{
		internal StudioMenuSearch menuSearch;

		public FormMain()
		{
			InitializeComponent();
			// The policy runs only when the configured edition is exactly "ZIoT"; any other
			// returned value leaves the designed menu strip as it is.
			if (TotalConfig.LoadRegAutoBaseConfig("Studio", "Config", "Edition", null) == "ZIoT")
				ZIoTStudioMenuPolicy.Apply(menuStrip1);
			menuSearch = new StudioMenuSearch(this, menuStrip1);
			menuSearch.Install();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// ProcessCmdKey sees the key before the menus and the focused control do, and
			// returning true marks Ctrl+P as handled.
			if (keyData == (Keys.Control | Keys.P))
			{
				menuSearch.FocusSearchBox();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>Opens a .modx screen, or brings it forward when it is open; it is the active child on return.</summary>
		public void OpenModule(string path)
		{
			// The path is made absolute so it can be compared with the open screens' file names;
			// for example, "a.modx" with current folder C:\P becomes C:\P\a.modx.
			path = Path.GetFullPath(path);
			foreach (Form f in MdiChildren)
			{
				FormEditGraphicFrame open = f as FormEditGraphicFrame;
				if (open != null && String.Compare(open.formChild.workThis.sFileName, path, true) == 0)
				{
					open.Activate();
					return;
				}
			}
			ObjectRoot root = new ObjectRoot();
			// When the load fails, the user sees an error box and no window is created.
			if (!root.LoadQuiet(this, path))
			{
				MessageBox.Show(this, "Cannot open the screen: " + path, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			FormEditGraphicFrame frame = new FormEditGraphicFrame(root, path);
			frame.MdiParent = this;
			frame.Show();
			// Activate after Show makes the new window the active child, as the summary states.
			frame.Activate();
		}

		/// <summary>Opens a .rptx report in a report editor window, or brings it forward when it is open.</summary>
		public void OpenReport(string path)
		{
			// This is the same reuse check as in OpenModule, made against each report child's
			// FileName.
			path = Path.GetFullPath(path);
			foreach (Form f in MdiChildren)
			{
				FormReportChild open = f as FormReportChild;
				if (open != null && String.Compare(open.FileName, path, true) == 0)
				{
					open.Activate();
					return;
				}
			}
			FormReportChild child;
			try
			{
				// Any exception from the constructor is shown with its message, and no window is
				// opened.
				child = new FormReportChild(path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Cannot open the report: " + path + "\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			child.MdiParent = this;
			child.Show();
			child.Activate();
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Screen, report (*.modx;*.rptx)|*.modx;*.rptx|All files (*.*)|*.*";
				dlg.InitialDirectory = TotalConfig.sDirWorkProject;
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				string ext = Path.GetExtension(dlg.FileName);
				// Extensions are compared ignoring case; a file of any other type chosen through
				// "All files" opens nothing.
				if (String.Compare(ext, ".modx", true) == 0)
					OpenModule(dlg.FileName);
				else if (String.Compare(ext, ".rptx", true) == 0)
					OpenReport(dlg.FileName);
			}
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A report child saves itself, and the method returns afterwards whether or not saving
			// threw, so the screen branch is never tried for a report.
			FormReportChild report = ActiveMdiChild as FormReportChild;
			if (report != null)
			{
				try
				{
					report.SaveReport();
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}
			FormEditGraphicFrame frame = ActiveMdiChild as FormEditGraphicFrame;
			if (frame == null) return;
			try
			{
				// The screen is written back to the file it came from; the modified flag is
				// cleared only when Save does not throw.
				frame.formChild.workThis.obj.Save(frame.formChild.workThis.sFileName);
				frame.SetModified(false);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void findInProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormFindInProject.Run();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>Edits the one selected object's properties (the date/time picker's page).</summary>
		private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormEditGraphicFrame frame = ActiveMdiChild as FormEditGraphicFrame;
			// The dialog opens only for exactly one selected object that is a date/time picker; no
			// selection, several, or another type does nothing.
			if (frame == null || frame.formChild.selectList.Count != 1) return;
			ObjectDateTimePicker picker = frame.formChild.selectList[0] as ObjectDateTimePicker;
			if (picker == null) return;
			using (Studio.Property.PropertyPageObjectDateTimePicker page = new Studio.Property.PropertyPageObjectDateTimePicker())
			using (Studio.Property.FormPropertyObject sheet = new Studio.Property.FormPropertyObject(page))
			{
				// The page is filled before the modal sheet opens, and it is read back only on OK,
				// so Cancel leaves ObjectArgs and the modified flag untouched.
				page.SetObjectArgs(picker.ObjectArgs);
				if (sheet.ShowDialog(this) != DialogResult.OK) return;
				picker.ObjectArgs = page.GetObjectArgs(picker.ObjectArgs);
				frame.SetModified(true);
			}
		}

		private void linuxVersionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (FutureVersion.FormConfigLinuxVersion form = new FutureVersion.FormConfigLinuxVersion())
			{
				form.ShowDialog(this);
			}
		}
	}
}
