/*
 * Lists the tag names from TagLib.GetTagList("ST") and lets the user pick one. OK or a
 * double-click on the list copies the chosen name into sSelectedItem and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using AutoLib;

namespace ReportModule
{
	/// <summary>
	/// Picks a string variable (the project's string tags) for a string variable cell.
	/// </summary>
	public class FormDialogSelectVars : System.Windows.Forms.Form
	{
		public string sSelectedItem = "";
		private System.Windows.Forms.ListBox listBoxVars;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormDialogSelectVars()
		{
			InitializeComponent();
			foreach (TagClass item in TagLib.GetTagList("ST"))
				listBoxVars.Items.Add(item.tag);
		}

		private void InitializeComponent()
		{
			this.listBoxVars = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.listBoxVars.IntegralHeight = false;
			this.listBoxVars.Location = new System.Drawing.Point(12, 12);
			this.listBoxVars.Size = new System.Drawing.Size(256, 200);
			this.listBoxVars.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.Location = new System.Drawing.Point(100, 222);
			this.buttonOK.Size = new System.Drawing.Size(80, 26);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(188, 222);
			this.buttonCancel.Size = new System.Drawing.Size(80, 26);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(280, 260);
			this.Controls.Add(this.listBoxVars);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "String Variable";
			this.ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, OK does nothing and the dialog stays open, so sSelectedItem
			// is set only together with an OK result.
			if (listBoxVars.SelectedIndex < 0) return;
			sSelectedItem = (string)listBoxVars.SelectedItem;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
