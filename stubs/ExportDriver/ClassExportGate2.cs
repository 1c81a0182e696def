// Stand-in for an export-driver plug-in of ExportServer (the real protocol drivers are not
// here). It offers only what FormOneServer calls: ClassExportGate2.ProtocolOption, a small
// dialog that edits the protocol option text. It sends nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StubDriver
{
	public class ClassExportGate2
	{
		/// <summary>Edits the option text; 1 when the user pressed OK (option then holds the new text).</summary>
		public int ProtocolOption(ref string option)
		{
			using (Form form = new Form())
			{
				TextBox textBox = new TextBox();
				Button buttonOK = new Button();
				Button buttonCancel = new Button();
				form.Text = "Protocol option";
				form.ClientSize = new Size(320, 76);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
				textBox.Name = "textBoxOption";
				textBox.Text = option;
				textBox.SetBounds(12, 12, 296, 20);
				buttonOK.Text = "OK";
				buttonOK.DialogResult = DialogResult.OK;
				buttonOK.SetBounds(140, 42, 80, 26);
				buttonCancel.Text = "Cancel";
				buttonCancel.DialogResult = DialogResult.Cancel;
				buttonCancel.SetBounds(228, 42, 80, 26);
				form.Controls.AddRange(new Control[] { textBox, buttonOK, buttonCancel });
				form.AcceptButton = buttonOK;
				form.CancelButton = buttonCancel;
				if (form.ShowDialog() != DialogResult.OK)
					return 0;
				option = textBox.Text;
				return 1;
			}
		}
	}
}
