using System;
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
    public class ControlBoxAnalogInput : ControlBoxTag
    {
        private string tag;

        public ControlBoxAnalogInput(string tag)
        {
            this.tag = tag;
            int[] nIndex = new int[1];
            ShowTag(TagLib.GetStructAI(tag, ref nIndex));
        }

        protected override void buttonOK_Click(object sender, EventArgs e)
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
