/*
 * A modal dialog for the thickness of a header/footer line. The caller sets nLineThick before
 * showing it, Load clamps that value into the spinner's 1..50 range, and OK copies the spinner
 * value back before closing with OK. Cancel leaves nLineThick unchanged.
 */
using System;
using System.Windows.Forms;

namespace ReportModule
{
	/// <summary>
	/// Edits the thickness of a header/footer line.
	/// </summary>
	public class DialogHeadToolLine : System.Windows.Forms.Form
	{
		public int nLineThick = 1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownThick;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public DialogHeadToolLine()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownThick = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.numericUpDownThick.BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Size = new System.Drawing.Size(90, 20);
			this.label1.Text = "Thickness";
			this.numericUpDownThick.Location = new System.Drawing.Point(108, 14);
			this.numericUpDownThick.Minimum = 1;
			this.numericUpDownThick.Maximum = 50;
			this.numericUpDownThick.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownThick.TabIndex = 0;
			this.buttonOK.Location = new System.Drawing.Point(28, 50);
			this.buttonOK.Size = new System.Drawing.Size(80, 26);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(116, 50);
			this.buttonCancel.Size = new System.Drawing.Size(80, 26);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(210, 88);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDownThick);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Line";
			this.Load += new System.EventHandler(this.DialogHeadToolLine_Load);
			this.numericUpDownThick.EndInit();
			this.ResumeLayout(false);
		}

		private void DialogHeadToolLine_Load(object sender, System.EventArgs e)
		{
			// The value is clamped because a NumericUpDown throws when Value is set outside
			// Minimum..Maximum; for example, 0 shows as 1 and 80 shows as 50.
			numericUpDownThick.Value = Math.Min(Math.Max(nLineThick, 1), 50);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			nLineThick = (int)numericUpDownThick.Value;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
