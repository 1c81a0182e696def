/*
 * Edits the shared report time ReportConfig.tHandReportTime through a modal dialog with year,
 * month, day and hour spinners. On load the spinners take the stored time. The current-time button
 * only refills them from the local clock, and OK builds a new DateTime with zero minutes and
 * seconds, writes it back and closes. Cancel closes without writing anything.
 */
namespace ReportModule
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using ReportBasicLib;

    public partial class FormDialogConfigPrintTime : Form
    {
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonSetToCurrentTime;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private NumericUpDown numericUpDownYear;
        private NumericUpDown numericUpDownMonth;
        private NumericUpDown numericUpDownDay;
        private NumericUpDown numericUpDownHour;
        private System.ComponentModel.Container components = (System.ComponentModel.Container)null;

        public FormDialogConfigPrintTime() => this.InitializeComponent();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nearly every layout and caption property is read by key from the form's resource file,
        /// so size, position and text change there. The spinner ranges and the OK and Cancel wiring
        /// are set here in code.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(FormDialogConfigPrintTime));
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonSetToCurrentTime = new Button();
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.numericUpDownHour = new NumericUpDown();
            this.label3 = new Label();
            this.numericUpDownDay = new NumericUpDown();
            this.label2 = new Label();
            this.numericUpDownMonth = new NumericUpDown();
            this.label1 = new Label();
            this.numericUpDownYear = new NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.numericUpDownHour.BeginInit();
            this.numericUpDownDay.BeginInit();
            this.numericUpDownMonth.BeginInit();
            this.numericUpDownYear.BeginInit();
            this.SuspendLayout();
            this.buttonOK.AccessibleDescription = resources.GetString("buttonOK.AccessibleDescription");
            this.buttonOK.AccessibleName = resources.GetString("buttonOK.AccessibleName");
            this.buttonOK.Anchor = (AnchorStyles)resources.GetObject("buttonOK.Anchor");
            this.buttonOK.BackgroundImage = (Image)resources.GetObject("buttonOK.BackgroundImage");
            this.buttonOK.Dock = (DockStyle)resources.GetObject("buttonOK.Dock");
            this.buttonOK.Enabled = (bool)resources.GetObject("buttonOK.Enabled");
            this.buttonOK.FlatStyle = (FlatStyle)resources.GetObject("buttonOK.FlatStyle");
            this.buttonOK.Font = (Font)resources.GetObject("buttonOK.Font");
            this.buttonOK.Image = (Image)resources.GetObject("buttonOK.Image");
            this.buttonOK.ImageAlign = (ContentAlignment)resources.GetObject("buttonOK.ImageAlign");
            this.buttonOK.ImageIndex = (int)resources.GetObject("buttonOK.ImageIndex");
            this.buttonOK.ImeMode = (ImeMode)resources.GetObject("buttonOK.ImeMode");
            this.buttonOK.Location = (Point)resources.GetObject("buttonOK.Location");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.RightToLeft = (RightToLeft)resources.GetObject("buttonOK.RightToLeft");
            this.buttonOK.Size = (Size)resources.GetObject("buttonOK.Size");
            this.buttonOK.TabIndex = (int)resources.GetObject("buttonOK.TabIndex");
            this.buttonOK.Text = resources.GetString("buttonOK.Text");
            this.buttonOK.TextAlign = (ContentAlignment)resources.GetObject("buttonOK.TextAlign");
            this.buttonOK.Visible = (bool)resources.GetObject("buttonOK.Visible");
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.AccessibleDescription = resources.GetString("buttonCancel.AccessibleDescription");
            this.buttonCancel.AccessibleName = resources.GetString("buttonCancel.AccessibleName");
            this.buttonCancel.Anchor = (AnchorStyles)resources.GetObject("buttonCancel.Anchor");
            this.buttonCancel.BackgroundImage = (Image)resources.GetObject("buttonCancel.BackgroundImage");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Dock = (DockStyle)resources.GetObject("buttonCancel.Dock");
            this.buttonCancel.Enabled = (bool)resources.GetObject("buttonCancel.Enabled");
            this.buttonCancel.FlatStyle = (FlatStyle)resources.GetObject("buttonCancel.FlatStyle");
            this.buttonCancel.Font = (Font)resources.GetObject("buttonCancel.Font");
            this.buttonCancel.Image = (Image)resources.GetObject("buttonCancel.Image");
            this.buttonCancel.ImageAlign = (ContentAlignment)resources.GetObject("buttonCancel.ImageAlign");
            this.buttonCancel.ImageIndex = (int)resources.GetObject("buttonCancel.ImageIndex");
            this.buttonCancel.ImeMode = (ImeMode)resources.GetObject("buttonCancel.ImeMode");
            this.buttonCancel.Location = (Point)resources.GetObject("buttonCancel.Location");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.RightToLeft = (RightToLeft)resources.GetObject("buttonCancel.RightToLeft");
            this.buttonCancel.Size = (Size)resources.GetObject("buttonCancel.Size");
            this.buttonCancel.TabIndex = (int)resources.GetObject("buttonCancel.TabIndex");
            this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
            this.buttonCancel.TextAlign = (ContentAlignment)resources.GetObject("buttonCancel.TextAlign");
            this.buttonCancel.Visible = (bool)resources.GetObject("buttonCancel.Visible");
            this.buttonSetToCurrentTime.AccessibleDescription = resources.GetString("buttonSetToCurrentTime.AccessibleDescription");
            this.buttonSetToCurrentTime.AccessibleName = resources.GetString("buttonSetToCurrentTime.AccessibleName");
            this.buttonSetToCurrentTime.Anchor = (AnchorStyles)resources.GetObject("buttonSetToCurrentTime.Anchor");
            this.buttonSetToCurrentTime.BackgroundImage = (Image)resources.GetObject("buttonSetToCurrentTime.BackgroundImage");
            this.buttonSetToCurrentTime.Dock = (DockStyle)resources.GetObject("buttonSetToCurrentTime.Dock");
            this.buttonSetToCurrentTime.Enabled = (bool)resources.GetObject("buttonSetToCurrentTime.Enabled");
            this.buttonSetToCurrentTime.FlatStyle = (FlatStyle)resources.GetObject("buttonSetToCurrentTime.FlatStyle");
            this.buttonSetToCurrentTime.Font = (Font)resources.GetObject("buttonSetToCurrentTime.Font");
            this.buttonSetToCurrentTime.Image = (Image)resources.GetObject("buttonSetToCurrentTime.Image");
            this.buttonSetToCurrentTime.ImageAlign = (ContentAlignment)resources.GetObject("buttonSetToCurrentTime.ImageAlign");
            this.buttonSetToCurrentTime.ImageIndex = (int)resources.GetObject("buttonSetToCurrentTime.ImageIndex");
            this.buttonSetToCurrentTime.ImeMode = (ImeMode)resources.GetObject("buttonSetToCurrentTime.ImeMode");
            this.buttonSetToCurrentTime.Location = (Point)resources.GetObject("buttonSetToCurrentTime.Location");
            this.buttonSetToCurrentTime.Name = "buttonSetToCurrentTime";
            this.buttonSetToCurrentTime.RightToLeft = (RightToLeft)resources.GetObject("buttonSetToCurrentTime.RightToLeft");
            this.buttonSetToCurrentTime.Size = (Size)resources.GetObject("buttonSetToCurrentTime.Size");
            this.buttonSetToCurrentTime.TabIndex = (int)resources.GetObject("buttonSetToCurrentTime.TabIndex");
            this.buttonSetToCurrentTime.Text = resources.GetString("buttonSetToCurrentTime.Text");
            this.buttonSetToCurrentTime.TextAlign = (ContentAlignment)resources.GetObject("buttonSetToCurrentTime.TextAlign");
            this.buttonSetToCurrentTime.Visible = (bool)resources.GetObject("buttonSetToCurrentTime.Visible");
            this.buttonSetToCurrentTime.Click += new EventHandler(this.buttonSetToCurrentTime_Click);
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = (AnchorStyles)resources.GetObject("groupBox1.Anchor");
            this.groupBox1.BackgroundImage = (Image)resources.GetObject("groupBox1.BackgroundImage");
            this.groupBox1.Controls.Add((Control)this.label4);
            this.groupBox1.Controls.Add((Control)this.numericUpDownHour);
            this.groupBox1.Controls.Add((Control)this.label3);
            this.groupBox1.Controls.Add((Control)this.numericUpDownDay);
            this.groupBox1.Controls.Add((Control)this.label2);
            this.groupBox1.Controls.Add((Control)this.numericUpDownMonth);
            this.groupBox1.Controls.Add((Control)this.label1);
            this.groupBox1.Controls.Add((Control)this.numericUpDownYear);
            this.groupBox1.Dock = (DockStyle)resources.GetObject("groupBox1.Dock");
            this.groupBox1.Enabled = (bool)resources.GetObject("groupBox1.Enabled");
            this.groupBox1.Font = (Font)resources.GetObject("groupBox1.Font");
            this.groupBox1.ImeMode = (ImeMode)resources.GetObject("groupBox1.ImeMode");
            this.groupBox1.Location = (Point)resources.GetObject("groupBox1.Location");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = (RightToLeft)resources.GetObject("groupBox1.RightToLeft");
            this.groupBox1.Size = (Size)resources.GetObject("groupBox1.Size");
            this.groupBox1.TabIndex = (int)resources.GetObject("groupBox1.TabIndex");
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = (bool)resources.GetObject("groupBox1.Visible");
            this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
            this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
            this.label4.Anchor = (AnchorStyles)resources.GetObject("label4.Anchor");
            this.label4.AutoSize = (bool)resources.GetObject("label4.AutoSize");
            this.label4.Dock = (DockStyle)resources.GetObject("label4.Dock");
            this.label4.Enabled = (bool)resources.GetObject("label4.Enabled");
            this.label4.Font = (Font)resources.GetObject("label4.Font");
            this.label4.Image = (Image)resources.GetObject("label4.Image");
            this.label4.ImageAlign = (ContentAlignment)resources.GetObject("label4.ImageAlign");
            this.label4.ImageIndex = (int)resources.GetObject("label4.ImageIndex");
            this.label4.ImeMode = (ImeMode)resources.GetObject("label4.ImeMode");
            this.label4.Location = (Point)resources.GetObject("label4.Location");
            this.label4.Name = "label4";
            this.label4.RightToLeft = (RightToLeft)resources.GetObject("label4.RightToLeft");
            this.label4.Size = (Size)resources.GetObject("label4.Size");
            this.label4.TabIndex = (int)resources.GetObject("label4.TabIndex");
            this.label4.Text = resources.GetString("label4.Text");
            this.label4.TextAlign = (ContentAlignment)resources.GetObject("label4.TextAlign");
            this.label4.Visible = (bool)resources.GetObject("label4.Visible");
            this.label4.Click += new EventHandler(this.label4_Click);
            this.numericUpDownHour.AccessibleDescription = resources.GetString("numericUpDownHour.AccessibleDescription");
            this.numericUpDownHour.AccessibleName = resources.GetString("numericUpDownHour.AccessibleName");
            this.numericUpDownHour.Anchor = (AnchorStyles)resources.GetObject("numericUpDownHour.Anchor");
            this.numericUpDownHour.Dock = (DockStyle)resources.GetObject("numericUpDownHour.Dock");
            this.numericUpDownHour.Enabled = (bool)resources.GetObject("numericUpDownHour.Enabled");
            this.numericUpDownHour.Font = (Font)resources.GetObject("numericUpDownHour.Font");
            this.numericUpDownHour.ImeMode = (ImeMode)resources.GetObject("numericUpDownHour.ImeMode");
            this.numericUpDownHour.Location = (Point)resources.GetObject("numericUpDownHour.Location");
            this.numericUpDownHour.Maximum = new Decimal(new int[4] { 23, 0, 0, 0 });
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.RightToLeft = (RightToLeft)resources.GetObject("numericUpDownHour.RightToLeft");
            this.numericUpDownHour.Size = (Size)resources.GetObject("numericUpDownHour.Size");
            this.numericUpDownHour.TabIndex = (int)resources.GetObject("numericUpDownHour.TabIndex");
            this.numericUpDownHour.TextAlign = (HorizontalAlignment)resources.GetObject("numericUpDownHour.TextAlign");
            this.numericUpDownHour.ThousandsSeparator = (bool)resources.GetObject("numericUpDownHour.ThousandsSeparator");
            this.numericUpDownHour.UpDownAlign = (LeftRightAlignment)resources.GetObject("numericUpDownHour.UpDownAlign");
            this.numericUpDownHour.Visible = (bool)resources.GetObject("numericUpDownHour.Visible");
            this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
            this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
            this.label3.Anchor = (AnchorStyles)resources.GetObject("label3.Anchor");
            this.label3.AutoSize = (bool)resources.GetObject("label3.AutoSize");
            this.label3.Dock = (DockStyle)resources.GetObject("label3.Dock");
            this.label3.Enabled = (bool)resources.GetObject("label3.Enabled");
            this.label3.Font = (Font)resources.GetObject("label3.Font");
            this.label3.Image = (Image)resources.GetObject("label3.Image");
            this.label3.ImageAlign = (ContentAlignment)resources.GetObject("label3.ImageAlign");
            this.label3.ImageIndex = (int)resources.GetObject("label3.ImageIndex");
            this.label3.ImeMode = (ImeMode)resources.GetObject("label3.ImeMode");
            this.label3.Location = (Point)resources.GetObject("label3.Location");
            this.label3.Name = "label3";
            this.label3.RightToLeft = (RightToLeft)resources.GetObject("label3.RightToLeft");
            this.label3.Size = (Size)resources.GetObject("label3.Size");
            this.label3.TabIndex = (int)resources.GetObject("label3.TabIndex");
            this.label3.Text = resources.GetString("label3.Text");
            this.label3.TextAlign = (ContentAlignment)resources.GetObject("label3.TextAlign");
            this.label3.Visible = (bool)resources.GetObject("label3.Visible");
            this.numericUpDownDay.AccessibleDescription = resources.GetString("numericUpDownDay.AccessibleDescription");
            this.numericUpDownDay.AccessibleName = resources.GetString("numericUpDownDay.AccessibleName");
            this.numericUpDownDay.Anchor = (AnchorStyles)resources.GetObject("numericUpDownDay.Anchor");
            this.numericUpDownDay.Dock = (DockStyle)resources.GetObject("numericUpDownDay.Dock");
            this.numericUpDownDay.Enabled = (bool)resources.GetObject("numericUpDownDay.Enabled");
            this.numericUpDownDay.Font = (Font)resources.GetObject("numericUpDownDay.Font");
            this.numericUpDownDay.ImeMode = (ImeMode)resources.GetObject("numericUpDownDay.ImeMode");
            this.numericUpDownDay.Location = (Point)resources.GetObject("numericUpDownDay.Location");
            this.numericUpDownDay.Maximum = new Decimal(new int[4] { 31, 0, 0, 0 });
            this.numericUpDownDay.Minimum = new Decimal(new int[4] { 1, 0, 0, 0 });
            this.numericUpDownDay.Name = "numericUpDownDay";
            this.numericUpDownDay.RightToLeft = (RightToLeft)resources.GetObject("numericUpDownDay.RightToLeft");
            this.numericUpDownDay.Size = (Size)resources.GetObject("numericUpDownDay.Size");
            this.numericUpDownDay.TabIndex = (int)resources.GetObject("numericUpDownDay.TabIndex");
            this.numericUpDownDay.TextAlign = (HorizontalAlignment)resources.GetObject("numericUpDownDay.TextAlign");
            this.numericUpDownDay.ThousandsSeparator = (bool)resources.GetObject("numericUpDownDay.ThousandsSeparator");
            this.numericUpDownDay.UpDownAlign = (LeftRightAlignment)resources.GetObject("numericUpDownDay.UpDownAlign");
            this.numericUpDownDay.Value = new Decimal(new int[4] { 1, 0, 0, 0 });
            this.numericUpDownDay.Visible = (bool)resources.GetObject("numericUpDownDay.Visible");
            this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
            this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
            this.label2.Anchor = (AnchorStyles)resources.GetObject("label2.Anchor");
            this.label2.AutoSize = (bool)resources.GetObject("label2.AutoSize");
            this.label2.Dock = (DockStyle)resources.GetObject("label2.Dock");
            this.label2.Enabled = (bool)resources.GetObject("label2.Enabled");
            this.label2.Font = (Font)resources.GetObject("label2.Font");
            this.label2.Image = (Image)resources.GetObject("label2.Image");
            this.label2.ImageAlign = (ContentAlignment)resources.GetObject("label2.ImageAlign");
            this.label2.ImageIndex = (int)resources.GetObject("label2.ImageIndex");
            this.label2.ImeMode = (ImeMode)resources.GetObject("label2.ImeMode");
            this.label2.Location = (Point)resources.GetObject("label2.Location");
            this.label2.Name = "label2";
            this.label2.RightToLeft = (RightToLeft)resources.GetObject("label2.RightToLeft");
            this.label2.Size = (Size)resources.GetObject("label2.Size");
            this.label2.TabIndex = (int)resources.GetObject("label2.TabIndex");
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = (ContentAlignment)resources.GetObject("label2.TextAlign");
            this.label2.Visible = (bool)resources.GetObject("label2.Visible");
            this.numericUpDownMonth.AccessibleDescription = resources.GetString("numericUpDownMonth.AccessibleDescription");
            this.numericUpDownMonth.AccessibleName = resources.GetString("numericUpDownMonth.AccessibleName");
            this.numericUpDownMonth.Anchor = (AnchorStyles)resources.GetObject("numericUpDownMonth.Anchor");
            this.numericUpDownMonth.Dock = (DockStyle)resources.GetObject("numericUpDownMonth.Dock");
            this.numericUpDownMonth.Enabled = (bool)resources.GetObject("numericUpDownMonth.Enabled");
            this.numericUpDownMonth.Font = (Font)resources.GetObject("numericUpDownMonth.Font");
            this.numericUpDownMonth.ImeMode = (ImeMode)resources.GetObject("numericUpDownMonth.ImeMode");
            this.numericUpDownMonth.Location = (Point)resources.GetObject("numericUpDownMonth.Location");
            this.numericUpDownMonth.Maximum = new Decimal(new int[4] { 12, 0, 0, 0 });
            this.numericUpDownMonth.Minimum = new Decimal(new int[4] { 1, 0, 0, 0 });
            this.numericUpDownMonth.Name = "numericUpDownMonth";
            this.numericUpDownMonth.RightToLeft = (RightToLeft)resources.GetObject("numericUpDownMonth.RightToLeft");
            this.numericUpDownMonth.Size = (Size)resources.GetObject("numericUpDownMonth.Size");
            this.numericUpDownMonth.TabIndex = (int)resources.GetObject("numericUpDownMonth.TabIndex");
            this.numericUpDownMonth.TextAlign = (HorizontalAlignment)resources.GetObject("numericUpDownMonth.TextAlign");
            this.numericUpDownMonth.ThousandsSeparator = (bool)resources.GetObject("numericUpDownMonth.ThousandsSeparator");
            this.numericUpDownMonth.UpDownAlign = (LeftRightAlignment)resources.GetObject("numericUpDownMonth.UpDownAlign");
            this.numericUpDownMonth.Value = new Decimal(new int[4] { 1, 0, 0, 0 });
            this.numericUpDownMonth.Visible = (bool)resources.GetObject("numericUpDownMonth.Visible");
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = (AnchorStyles)resources.GetObject("label1.Anchor");
            this.label1.AutoSize = (bool)resources.GetObject("label1.AutoSize");
            this.label1.Dock = (DockStyle)resources.GetObject("label1.Dock");
            this.label1.Enabled = (bool)resources.GetObject("label1.Enabled");
            this.label1.Font = (Font)resources.GetObject("label1.Font");
            this.label1.Image = (Image)resources.GetObject("label1.Image");
            this.label1.ImageAlign = (ContentAlignment)resources.GetObject("label1.ImageAlign");
            this.label1.ImageIndex = (int)resources.GetObject("label1.ImageIndex");
            this.label1.ImeMode = (ImeMode)resources.GetObject("label1.ImeMode");
            this.label1.Location = (Point)resources.GetObject("label1.Location");
            this.label1.Name = "label1";
            this.label1.RightToLeft = (RightToLeft)resources.GetObject("label1.RightToLeft");
            this.label1.Size = (Size)resources.GetObject("label1.Size");
            this.label1.TabIndex = (int)resources.GetObject("label1.TabIndex");
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = (ContentAlignment)resources.GetObject("label1.TextAlign");
            this.label1.Visible = (bool)resources.GetObject("label1.Visible");
            this.numericUpDownYear.AccessibleDescription = resources.GetString("numericUpDownYear.AccessibleDescription");
            this.numericUpDownYear.AccessibleName = resources.GetString("numericUpDownYear.AccessibleName");
            this.numericUpDownYear.Anchor = (AnchorStyles)resources.GetObject("numericUpDownYear.Anchor");
            this.numericUpDownYear.Dock = (DockStyle)resources.GetObject("numericUpDownYear.Dock");
            this.numericUpDownYear.Enabled = (bool)resources.GetObject("numericUpDownYear.Enabled");
            this.numericUpDownYear.Font = (Font)resources.GetObject("numericUpDownYear.Font");
            this.numericUpDownYear.ImeMode = (ImeMode)resources.GetObject("numericUpDownYear.ImeMode");
            this.numericUpDownYear.Location = (Point)resources.GetObject("numericUpDownYear.Location");
            this.numericUpDownYear.Maximum = new Decimal(new int[4] { 9999, 0, 0, 0 });
            this.numericUpDownYear.Name = "numericUpDownYear";
            this.numericUpDownYear.RightToLeft = (RightToLeft)resources.GetObject("numericUpDownYear.RightToLeft");
            this.numericUpDownYear.Size = (Size)resources.GetObject("numericUpDownYear.Size");
            this.numericUpDownYear.TabIndex = (int)resources.GetObject("numericUpDownYear.TabIndex");
            this.numericUpDownYear.TextAlign = (HorizontalAlignment)resources.GetObject("numericUpDownYear.TextAlign");
            this.numericUpDownYear.ThousandsSeparator = (bool)resources.GetObject("numericUpDownYear.ThousandsSeparator");
            this.numericUpDownYear.UpDownAlign = (LeftRightAlignment)resources.GetObject("numericUpDownYear.UpDownAlign");
            this.numericUpDownYear.Visible = (bool)resources.GetObject("numericUpDownYear.Visible");
            this.AcceptButton = (IButtonControl)this.buttonOK;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = (Size)resources.GetObject("$this.AutoScaleBaseSize");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.CancelButton = (IButtonControl)this.buttonCancel;
            this.ClientSize = (Size)resources.GetObject("$this.ClientSize");
            this.Controls.Add((Control)this.groupBox1);
            this.Controls.Add((Control)this.buttonSetToCurrentTime);
            this.Controls.Add((Control)this.buttonCancel);
            this.Controls.Add((Control)this.buttonOK);
            this.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (Font)resources.GetObject("$this.Font");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.ImeMode = (ImeMode)resources.GetObject("$this.ImeMode");
            this.Location = (Point)resources.GetObject("$this.Location");
            this.MaximizeBox = false;
            this.MaximumSize = (Size)resources.GetObject("$this.MaximumSize");
            this.MinimizeBox = false;
            this.MinimumSize = (Size)resources.GetObject("$this.MinimumSize");
            this.Name = "FormDialogConfigPrintTime";
            this.RightToLeft = (RightToLeft)resources.GetObject("$this.RightToLeft");
            this.ShowInTaskbar = false;
            this.StartPosition = (FormStartPosition)resources.GetObject("$this.StartPosition");
            this.Text = resources.GetString("$this.Text");
            this.Load += new EventHandler(this.FormDialogConfigPrintTime_Load);
            this.groupBox1.ResumeLayout(false);
            this.numericUpDownHour.EndInit();
            this.numericUpDownDay.EndInit();
            this.numericUpDownMonth.EndInit();
            this.numericUpDownYear.EndInit();
            this.ResumeLayout(false);
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The fields are checked one by one, so year 0 and a day past the month's end are
            // brought into range here.
            int year = Math.Max(1, (int)this.numericUpDownYear.Value);
            int month = (int)this.numericUpDownMonth.Value;
            int day = Math.Min((int)this.numericUpDownDay.Value, DateTime.DaysInMonth(year, month));
            // For example, year 2023, month 2 and day 31 give day 28, because DaysInMonth returns
            // 28. Minutes and seconds are always set to zero.
            ReportConfig.tHandReportTime = new DateTime(year, month, day, (int)this.numericUpDownHour.Value, 0, 0);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FormDialogConfigPrintTime_Load(object sender, EventArgs e)
        {
            // Each DateTime part fits its control's range (year up to 9999, month 1-12, day 1-31,
            // hour 0-23), so these assignments stay in bounds. The ranges are checked per field;
            // buttonOK_Click fits the day to the month.
            this.numericUpDownYear.Value = (Decimal)ReportConfig.tHandReportTime.Year;
            this.numericUpDownMonth.Value = (Decimal)ReportConfig.tHandReportTime.Month;
            this.numericUpDownDay.Value = (Decimal)ReportConfig.tHandReportTime.Day;
            this.numericUpDownHour.Value = (Decimal)ReportConfig.tHandReportTime.Hour;
        }

        /// <summary>
        /// Fills only the spinners and drops the current minutes; nothing is stored until OK is
        /// pressed.
        /// </summary>
        private void buttonSetToCurrentTime_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            this.numericUpDownYear.Value = (Decimal)now.Year;
            this.numericUpDownMonth.Value = (Decimal)now.Month;
            this.numericUpDownDay.Value = (Decimal)now.Day;
            this.numericUpDownHour.Value = (Decimal)now.Hour;
        }
    }
}
