using System;
using System.Drawing;
using System.Windows.Forms;

namespace Studio.Property
{
    /// <summary>
    /// The property dialog of a screen object: one property page (a borderless form) above OK
    /// and Cancel. The caller fills the page before ShowDialog and reads it back on OK.
    /// </summary>
    public class FormPropertyObject : Form
    {
        private Form page;
        private Button buttonOK;
        private Button buttonCancel;

        public FormPropertyObject(Form page)
        {
            this.page = page;
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Location = new Point(0, 0);
            page.Visible = true;

            buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Size = new Size(75, 23);
            buttonOK.Location = new Point(page.Width - 170, page.Height + 8);
            buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Location = new Point(page.Width - 87, page.Height + 8);

            this.ClientSize = new Size(page.Width, page.Height + 40);
            this.Controls.Add(page);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = page.Text;
            this.Shown += new EventHandler(FormPropertyObject_Shown);
        }

        private void FormPropertyObject_Shown(object sender, EventArgs e)
        {
            // The page is a form of its own, so Mono's modal loop disables it with the other
            // open forms.
            page.Enabled = true;
        }
    }
}
