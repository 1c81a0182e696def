using System;
using System.Collections;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// Gives a command another target (tag, or table.column for a DSN member), chosen once for
	/// the selection as change_CommandType does.
	/// </summary>
	public class change_TagSort
	{
		private static string sNewTag;
		private ConnectionStringList dsnList;
		private ArrayList memberArr;
		private string data;

		public change_TagSort(ConnectionStringList dsnList, ArrayList memberArr, string data)
		{
			this.dsnList = dsnList;
			this.memberArr = memberArr;
			this.data = data;
		}

		public string run()
		{
			string[] parts = BasicRptTool.splitCellCommand(data);
			if (parts == null) return data;
			if (BasicRptTool.cSaveChange != 2)
			{
				change_ValueDlg dlg = new change_ValueDlg(Tools.IsLangKorean() ? "태그" : "Tag", parts[1], null);
				if (dlg.ShowDialog() != DialogResult.OK || dlg.comboBox_Value.Text.Trim().Length == 0)
				{
					BasicRptTool.cSaveChange = 1;
					return data;
				}
				sNewTag = dlg.comboBox_Value.Text.Trim();
				BasicRptTool.cSaveChange = 2;
			}
			return BasicRptTool.makeCellCommand(parts[0], sNewTag, (parts.Length > 2) ? parts[2] : "");
		}
	}
}
