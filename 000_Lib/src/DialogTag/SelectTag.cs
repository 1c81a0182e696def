using System;
using System.Windows.Forms;

namespace DialogTag
{
	/// <summary>Shortcuts to the tag picker for one kind of tag.</summary>
	public static class SelectTag
	{
		public static DialogResult SelectAi(out string sTag, out string sDesc)
		{
			sTag = "";
			sDesc = "";
			using (FormSelectTag form = new FormSelectTag())
			{
				form.bUseTagAI = true;
				DialogResult result = form.ShowDialog();
				if (result == DialogResult.OK)
				{
					sTag = form.sTag;
					sDesc = form.sDesc;
				}
				return result;
			}
		}
	}
}
