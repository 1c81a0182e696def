/*
 * Edits the moment field of an OBJECT_MOMENT_DATA. SetItem loads it into the spin box and GetItem
 * stores it back. OnEventTimeType is fed the time page's unit and sets the field's caption and
 * upper bound.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The moment page: which point of the period is read; its unit follows the time page's
	/// time unit (minute: second, hour: minute, day: hour, month: day).
	/// </summary>
	public class PropertyPageObjectMoment : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both arrays are indexed by the time unit 0..3. For example, unit 2 (day) shows "Hour"
		/// with a maximum of 23.
		/// </summary>
		static readonly string[] sUnit = { "Second", "Minute", "Hour", "Day" };
		static readonly int[] nMax = { 59, 59, 23, 31 };

		private System.Windows.Forms.Label labelMoment;
		private System.Windows.Forms.NumericUpDown numericUpDownMoment;

		public PropertyPageObjectMoment()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelMoment = new System.Windows.Forms.Label();
			this.numericUpDownMoment = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMoment.BeginInit();
			this.SuspendLayout();
			this.labelMoment.Location = new System.Drawing.Point(12, 16);
			this.labelMoment.Size = new System.Drawing.Size(120, 20);
			this.labelMoment.Text = "Minute";
			this.numericUpDownMoment.Location = new System.Drawing.Point(140, 14);
			this.numericUpDownMoment.Maximum = 59;
			this.numericUpDownMoment.Size = new System.Drawing.Size(80, 20);
			this.ClientSize = new System.Drawing.Size(396, 272);
			this.Controls.Add(this.labelMoment);
			this.Controls.Add(this.numericUpDownMoment);
			this.Text = "Moment";
			this.numericUpDownMoment.EndInit();
			this.ResumeLayout(false);
		}

		public void SetItem(OBJECT_MOMENT_DATA obj)
		{
			// The value is clamped to 0..Maximum because NumericUpDown rejects out-of-range
			// values. For example, 75 with Maximum 59 shows 59.
			numericUpDownMoment.Value = Math.Min(Math.Max(obj.nMoment, 0), numericUpDownMoment.Maximum);
		}

		public void GetItem(OBJECT_MOMENT_DATA obj)
		{
			obj.nMoment = (int)numericUpDownMoment.Value;
		}

		/// <summary>The time page's time unit changed.</summary>
		public void OnEventTimeType(int nTimeType)
		{
			// An unknown unit leaves the caption and range unchanged.
			if (nTimeType < 0 || nTimeType >= sUnit.Length) return;
			labelMoment.Text = sUnit[nTimeType];
			numericUpDownMoment.Maximum = nMax[nTimeType];
		}
	}
}
