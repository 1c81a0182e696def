using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AutoLib;
using NetTools;

namespace DialogControl
{
    /// <summary>
    /// Shows an AI tag with its description and current value and takes a new value. OK writes
    /// the number to the tag, or for link types 0 and 1 to its AO setpoint tag.
    /// </summary>
    public class ControlBoxAnalogInput : Form
    {
        private Label labelTag;
        private Label labelDesc;
        private Label labelValue;
        private Label labelNewValue;
        private TextBox textBoxNewValue;
        private Button buttonOK;
        private Button buttonCancel;

        private string tag;

        public ControlBoxAnalogInput(string tag)
        {
            this.tag = tag;
            InitializeComponent();

            int[] nIndex = new int[1];
            TagAiClass structTag = TagLib.GetStructAI(tag, ref nIndex);
            this.Text = structTag.tag;
            labelTag.Text = "Tag: " + structTag.tag;
            labelDesc.Text = "Description: " + structTag.desc;
            labelValue.Text = "Current value: " + structTag.value;
        }

        private void InitializeComponent()
        {
            this.labelTag = new Label();
            this.labelDesc = new Label();
            this.labelValue = new Label();
            this.labelNewValue = new Label();
            this.textBoxNewValue = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTag.Location = new Point(12, 12);
            this.labelTag.Size = new Size(296, 20);
            this.labelDesc.Location = new Point(12, 36);
            this.labelDesc.Size = new Size(296, 20);
            this.labelValue.Location = new Point(12, 60);
            this.labelValue.Size = new Size(296, 20);
            this.labelNewValue.Location = new Point(12, 90);
            this.labelNewValue.Size = new Size(90, 20);
            this.labelNewValue.Text = "New value:";
            this.textBoxNewValue.Location = new Point(108, 88);
            this.textBoxNewValue.Name = "textBoxNewValue";
            this.textBoxNewValue.Size = new Size(200, 20);
            this.textBoxNewValue.TabIndex = 0;
            this.buttonOK.Location = new Point(140, 124);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(80, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(228, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(320, 162);
            this.Controls.AddRange(new Control[] { labelTag, labelDesc, labelValue, labelNewValue, textBoxNewValue, buttonOK, buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(textBoxNewValue.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                if (Tools.IsLangKorean())
                    MessageBox.Show("숫자를 입력하십시오.", tag);
                else if (Tools.IsLangChinese())
                    MessageBox.Show("请输入数字。", tag);
                else
                    MessageBox.Show("Input a number.", tag);
                textBoxNewValue.Select();
                return;
            }

            int[] nIndex = new int[1];
            TagAiClass structTag = TagLib.GetStructAI(tag, ref nIndex);
            TagClass target = structTag;
            // Link types 0 and 1 are operated through the AO setpoint tag.
            if (structTag.cTagLinkType == 0 || structTag.cTagLinkType == 1)
            {
                TagLib.GetStructAI(structTag.sSubOutAnalogSP, ref structTag.nSubOutAnalogSP);
                target = (TagClass)TagLib.arrayTag[structTag.nSubOutAnalogSP[0]];
            }
            target.value = value.ToString(CultureInfo.InvariantCulture);
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
