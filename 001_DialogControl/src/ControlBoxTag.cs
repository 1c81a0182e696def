/*
 * A fixed-size base dialog for one tag. A subclass constructor calls ShowTag to fill the title and
 * labels from a TagClass, and the subclass's buttonOK_Click decides what the typed value does.
 * Enter triggers OK, and Escape or Cancel closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoLib;

namespace DialogControl
{
    /// <summary>
    /// The layout of the tag control dialogs: the tag with its description and current value and
    /// a box for the new value, which the dialog's OK handler writes.
    /// </summary>
    public abstract class ControlBoxTag : Form
    {
        private Label labelTag;
        private Label labelDesc;
        private Label labelValue;
        private Label labelNewValue;
        protected TextBox textBoxNewValue;
        private Button buttonOK;
        private Button buttonCancel;

        protected ControlBoxTag()
        {
            InitializeComponent();
        }

        protected void ShowTag(TagClass structTag)
        {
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

        /// <summary>
        /// The OK button has no DialogResult of its own, so the dialog stays open until this
        /// handler sets one; a handler can reject the input and just return.
        /// </summary>
        protected abstract void buttonOK_Click(object sender, EventArgs e);
    }
}
