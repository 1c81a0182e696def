using System;
using System.Collections;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// Gives a command another target (tag, or table.column for a DSN member), chosen once for
	/// the selection.
	/// </summary>
	public class change_TagSort : change_Command
	{
		private static string sNewTag;

		public change_TagSort(ConnectionStringList dsnList, ArrayList memberArr, string data) : base(data)
		{
		}

		protected override bool ask(string[] parts)
		{
			change_ValueDlg dlg = new change_ValueDlg(Tools.IsLangKorean() ? "태그" : "Tag", parts[1], null);
			if (dlg.ShowDialog() != DialogResult.OK || dlg.comboBox_Value.Text.Trim().Length == 0)
				return false;
			sNewTag = dlg.comboBox_Value.Text.Trim();
			return true;
		}

		protected override string change(string[] parts)
		{
			return BasicRptTool.makeCellCommand(parts[0], sNewTag, (parts.Length > 2) ? parts[2] : "");
		}
	}
}
