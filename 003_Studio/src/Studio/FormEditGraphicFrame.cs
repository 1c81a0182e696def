using System;
using System.IO;
using System.Windows.Forms;
using GraphicModule;

namespace Studio
{
	/// <summary>The MDI child window of one screen; formChild is its editor.</summary>
	public class FormEditGraphicFrame : Form
	{
		public FormEditGraphic formChild;

		public FormEditGraphicFrame(ObjectRoot obj, string fileName)
		{
			WorkEditGraphic work = new WorkEditGraphic();
			work.obj = obj;
			work.sFileName = fileName;
			formChild = new FormEditGraphic(work);
			formChild.TopLevel = false;
			formChild.FormBorderStyle = FormBorderStyle.None;
			formChild.Dock = DockStyle.Fill;
			Controls.Add(formChild);
			formChild.Show();
			Text = Path.GetFileName(fileName);
			Size = new System.Drawing.Size(480, 520);
		}

		/// <summary>Marks the screen changed since it was opened or saved ("*" after the title).</summary>
		public void SetModified(bool modified)
		{
			formChild.workThis.bModified = modified;
			Text = Path.GetFileName(formChild.workThis.sFileName) + (modified ? " *" : "");
		}
	}
}
