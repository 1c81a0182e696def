/*
 * Edits an OBJECT_TIME. SetTime loads the unit, from and to into the controls, and GetTime writes
 * them back. Changing the unit combo raises EventListTimeTypeChanged with the new index, so other
 * pages can follow the unit. Switching UseToDataTime off disables the to field and stops GetTime
 * from writing nTo.
 */
using System;
using System.Windows.Forms;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// The time page of a property sheet: the time unit and how many units before the report time
	/// the data starts (from) and ends (to; only when UseToDataTime).
	/// </summary>
	public class PropertySelectTime : System.Windows.Forms.Form
	{
		public delegate void OnEventTimeTypeChanged(int nTimeType);
		/// <summary>Raised when the time unit changes (also when SetTime sets it).</summary>
		public event OnEventTimeTypeChanged EventListTimeTypeChanged;

		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.NumericUpDown numericUpDownFrom;
		private System.Windows.Forms.Label labelTo;
		private System.Windows.Forms.NumericUpDown numericUpDownTo;
		private bool bUseToDataTime = true;

		public PropertySelectTime()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelFrom = new System.Windows.Forms.Label();
			this.numericUpDownFrom = new System.Windows.Forms.NumericUpDown();
			this.labelTo = new System.Windows.Forms.Label();
			this.numericUpDownTo = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownFrom.BeginInit();
			this.numericUpDownTo.BeginInit();
			this.SuspendLayout();
			this.labelType.Location = new System.Drawing.Point(12, 16);
			this.labelType.Size = new System.Drawing.Size(120, 20);
			this.labelType.Text = "Time unit";
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Items.AddRange(new object[] { "Minute", "Hour", "Day", "Month" });
			this.comboBoxType.Location = new System.Drawing.Point(140, 14);
			this.comboBoxType.Size = new System.Drawing.Size(120, 21);
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
			this.labelFrom.Location = new System.Drawing.Point(12, 50);
			this.labelFrom.Size = new System.Drawing.Size(120, 20);
			this.labelFrom.Text = "From (units back)";
			this.numericUpDownFrom.Name = "numericUpDownFrom";
			this.numericUpDownFrom.Location = new System.Drawing.Point(140, 48);
			this.numericUpDownFrom.Maximum = 9999;
			this.numericUpDownFrom.Size = new System.Drawing.Size(80, 20);
			this.labelTo.Location = new System.Drawing.Point(12, 84);
			this.labelTo.Size = new System.Drawing.Size(120, 20);
			this.labelTo.Text = "To (units back)";
			this.numericUpDownTo.Location = new System.Drawing.Point(140, 82);
			this.numericUpDownTo.Maximum = 9999;
			this.numericUpDownTo.Size = new System.Drawing.Size(80, 20);
			this.ClientSize = new System.Drawing.Size(396, 272);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.labelFrom);
			this.Controls.Add(this.numericUpDownFrom);
			this.Controls.Add(this.labelTo);
			this.Controls.Add(this.numericUpDownTo);
			this.Text = "Time";
			this.numericUpDownFrom.EndInit();
			this.numericUpDownTo.EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>Whether the data has an end time (the "to" field); true unless switched off.</summary>
		public bool UseToDataTime
		{
			get { return bUseToDataTime; }
			set
			{
				bUseToDataTime = value;
				// The label and the spin box are enabled or disabled together.
				labelTo.Enabled = numericUpDownTo.Enabled = value;
			}
		}

		public void SetTime(OBJECT_TIME time)
		{
			// The index is clamped to the listed units. If it differs from the current index, the
			// combo's change handler fires, so subscribers should be attached before SetTime.
			comboBoxType.SelectedIndex = Math.Min(Math.Max(time.nTimeType, 0), comboBoxType.Items.Count - 1);
			// Both values are clamped to 0..9999, the spin boxes' range, because out-of-range
			// values are rejected.
			numericUpDownFrom.Value = Math.Min(Math.Max(time.nFrom, 0), 9999);
			numericUpDownTo.Value = Math.Min(Math.Max(time.nTo, 0), 9999);
		}

		public void GetTime(OBJECT_TIME time)
		{
			time.nTimeType = comboBoxType.SelectedIndex;
			time.nFrom = (int)numericUpDownFrom.Value;
			// When the to field is off, nTo keeps its previous value.
			if (bUseToDataTime)
				time.nTo = (int)numericUpDownTo.Value;
		}

		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no subscriber the event is null, so nothing is raised.
			if (EventListTimeTypeChanged != null)
				EventListTimeTypeChanged(comboBoxType.SelectedIndex);
		}
	}
}
