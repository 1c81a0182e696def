/*
 * A plain editor for one script file: SetScript loads the file through a ScriptClass, shows its
 * text with line endings normalised and keeps the path, and Save writes the edited text back
 * through the same ScriptClass to that path. SetScript must run before Save, since it sets
 * fileName. The controls are built in code: a filling monospace text box above a right-to-left
 * button row.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GraphicModule;

namespace Studio.Script
{
	/// <summary>The built-in editor of one script file.</summary>
	public class FormScriptEditor : Form
	{
		TextBox textScript;
		Button buttonSave;
		Button buttonClose;
		ScriptClass script = new ScriptClass();
		string fileName;

		public FormScriptEditor()
		{
			textScript = new TextBox();
			textScript.Multiline = true;
			textScript.ScrollBars = ScrollBars.Both;
			textScript.WordWrap = false;
			textScript.AcceptsTab = true;
			textScript.Font = new Font(FontFamily.GenericMonospace, 10f);
			textScript.Dock = DockStyle.Fill;

			buttonSave = new Button();
			buttonSave.Text = "&Save";
			buttonSave.Click += new EventHandler(buttonSave_Click);
			buttonClose = new Button();
			buttonClose.Text = "Close";
			buttonClose.DialogResult = DialogResult.Cancel;

			FlowLayoutPanel panelButtons = new FlowLayoutPanel();
			panelButtons.FlowDirection = FlowDirection.RightToLeft;
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 34;
			panelButtons.Controls.Add(buttonClose);
			panelButtons.Controls.Add(buttonSave);

			Controls.Add(textScript);
			Controls.Add(panelButtons);
			CancelButton = buttonClose;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Size = new Size(640, 480);
		}

		/// <summary>Loads the script file (ScriptClass.LoadFromFile) and shows it.</summary>
		public void SetScript(string path)
		{
			fileName = path;
			script.LoadFromFile(path);
			// Turns every line ending into Environment.NewLine: "a\r\nb\nc" first becomes
			// "a\nb\nc", then each \n becomes NewLine, so the TextBox shows mixed endings as real
			// line breaks.
			textScript.Text = script.Script.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
			Text = Path.GetFileName(path);
		}

		/// <summary>Saves the shown text back to the script file.</summary>
		void buttonSave_Click(object sender, EventArgs e)
		{
			try
			{
				script.Script = textScript.Text;
				script.SaveToFile(fileName);
			}
			catch (Exception ex)
			{
				// A failed save is reported here and the editor stays open with its text.
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
