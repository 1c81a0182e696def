/*
 * A fixed dialog whose public textBoxCellText the caller fills and reads back; OK and Cancel close
 * it only through their DialogResult values.
 */
using System;
using System.Windows.Forms;

namespace ReportModule
{
	/// <summary>
	/// Edits a cell's text as it is.
	/// </summary>
	public class FormDialogTextEdit : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBoxCellText;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormDialogTextEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBoxCellText = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.textBoxCellText.Location = new System.Drawing.Point(12, 12);
			this.textBoxCellText.Size = new System.Drawing.Size(376, 20);
			this.textBoxCellText.TabIndex = 0;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(220, 44);
			this.buttonOK.Size = new System.Drawing.Size(80, 26);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(308, 44);
			this.buttonCancel.Size = new System.Drawing.Size(80, 26);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 82);
			this.Controls.Add(this.textBoxCellText);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cell Text";
			this.ResumeLayout(false);
		}
	}
}
