/*
 * Edits a minute-list object's interval and row count with two spinners limited to 1..1440.
 * SetItem clamps the stored values into that range first, because a NumericUpDown throws on an
 * out-of-range Value; 0 shows as 1 and 2000 as 1440. GetItem writes them back as ints.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The minute list page of the AI and the ETC minute lists: one row every nMinute minutes,
	/// nCount rows.
	/// </summary>
	public class PropertyPageObjectAiMinList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownMinute;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownCount;

		public PropertyPageObjectAiMinList()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownCount = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMinute.BeginInit();
			this.numericUpDownCount.BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.Text = "Every (minutes)";
			this.numericUpDownMinute.Location = new System.Drawing.Point(140, 14);
			this.numericUpDownMinute.Minimum = 1;
			this.numericUpDownMinute.Maximum = 1440;
			this.numericUpDownMinute.Size = new System.Drawing.Size(80, 20);
			this.label2.Location = new System.Drawing.Point(12, 50);
			this.label2.Size = new System.Drawing.Size(120, 20);
			this.label2.Text = "Rows";
			this.numericUpDownCount.Location = new System.Drawing.Point(140, 48);
			this.numericUpDownCount.Minimum = 1;
			this.numericUpDownCount.Maximum = 1440;
			this.numericUpDownCount.Size = new System.Drawing.Size(80, 20);
			this.ClientSize = new System.Drawing.Size(396, 272);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDownMinute);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownCount);
			this.Text = "Minute List";
			this.numericUpDownMinute.EndInit();
			this.numericUpDownCount.EndInit();
			this.ResumeLayout(false);
		}

		public void SetItem(OBJECT_MIN_LIST obj)
		{
			numericUpDownMinute.Value = Math.Min(Math.Max(obj.nMinute, 1), 1440);
			numericUpDownCount.Value = Math.Min(Math.Max(obj.nCount, 1), 1440);
		}

		public void GetItem(OBJECT_MIN_LIST obj)
		{
			obj.nMinute = (int)numericUpDownMinute.Value;
			obj.nCount = (int)numericUpDownCount.Value;
		}
	}
}
