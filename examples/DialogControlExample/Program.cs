using System;
using System.IO;
using System.Windows.Forms;
using AutoLib;
using AutoLibLocal;
using DialogControl;

namespace DialogControlExample
{
	/// <summary>
	/// DialogControlExample.exe project-folder tag: loads the project's tags and user, opens a
	/// form, operates the tag (an AI through ControlBoxAnalogInputGo, any other through
	/// ControlBoxStringTagGo) and prints the tag's value afterwards.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("usage: DialogControlExample.exe project-folder tag");
				return 2;
			}
			TotalConfig.sDirWorkProject = Path.GetFullPath(args[0]);
			TagLib.Load();
			SharedData.userInfo.Load();
			string tag = args[1];
			int[] nIndex = new int[1];
			TagAiClass ai = TagLib.GetStructAI(tag, ref nIndex);
			if (nIndex[0] == TagLib.TAG_NOT_FOUND)
			{
				Console.WriteLine("Tag not found: " + tag);
				return 1;
			}

			Form form = new Form();
			form.Text = "DialogControlExample - " + tag;
			form.Shown += delegate
			{
				if (ai != null)
					new ControlBoxAnalogInputGo().Go(form, tag);
				else
					new ControlBoxStringTagGo().Go(form, tag);
				form.Close();
			};
			Application.Run(form);

			Print(nIndex[0]);
			if (ai != null && (ai.cTagLinkType == 0 || ai.cTagLinkType == 1) && ai.nSubOutAnalogSP[0] != TagLib.TAG_NOT_FOUND)
				Print(ai.nSubOutAnalogSP[0]);
			return 0;
		}

		static void Print(int index)
		{
			TagClass item = (TagClass)TagLib.arrayTag[index];
			Console.WriteLine("{0} = {1}", item.tag, item.value);
		}
	}
}
