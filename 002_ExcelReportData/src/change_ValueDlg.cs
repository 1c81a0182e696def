/*
 * A fixed dialog with a caption label, one combo box and OK/Cancel; callers read
 * comboBox_Value.Text after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelReportData
{
	/// <summary>
	/// The small dialog of the change_* tools: one value, typed or picked from a list, chosen
	/// once for the whole selection.
	/// </summary>
	public class change_ValueDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox comboBox_Value;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_CANCEL;

		public change_ValueDlg(string title, string text, string[] items)
		{
			InitializeComponent();
			label1.Text = title;
			if (items != null)
			{
				// With items the combo becomes drop-down only, so the value must be one of them.
				comboBox_Value.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBox_Value.Items.AddRange(items);
			}
			comboBox_Value.Text = text;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_Value = new System.Windows.Forms.ComboBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_CANCEL = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(260, 18);
			this.label1.Name = "label1";
			this.comboBox_Value.Location = new System.Drawing.Point(12, 34);
			this.comboBox_Value.Size = new System.Drawing.Size(260, 21);
			this.comboBox_Value.Name = "comboBox_Value";
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(116, 68);
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			this.button_OK.Name = "button_OK";
			this.button_OK.Text = "OK";
			this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_CANCEL.Location = new System.Drawing.Point(197, 68);
			this.button_CANCEL.Size = new System.Drawing.Size(75, 25);
			this.button_CANCEL.Name = "button_CANCEL";
			this.button_CANCEL.Text = "Cancel";
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_CANCEL;
			this.ClientSize = new System.Drawing.Size(284, 105);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox_Value);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_CANCEL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "change_ValueDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Change";
			this.ResumeLayout(false);
		}
	}
}
