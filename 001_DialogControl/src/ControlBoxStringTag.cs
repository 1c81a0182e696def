using System;
using System.Windows.Forms;
using AutoLib;

namespace DialogControl
{
    /// <summary>
    /// Shows a string tag with its description and current value; OK writes the entered text to
    /// the tag.
    /// </summary>
    public class ControlBoxStringTag : ControlBoxTag
    {
        private TagClass structTag;

        public ControlBoxStringTag(string tag)
        {
            int[] nIndex = new int[1];
            TagLib.GetStructAI(tag, ref nIndex);
            structTag = (TagClass)TagLib.arrayTag[nIndex[0]];
            ShowTag(structTag);
            textBoxNewValue.Text = structTag.value;
        }

        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            structTag.value = textBoxNewValue.Text;
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
