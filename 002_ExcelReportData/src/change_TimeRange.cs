using System;
using System.Collections;
using System.Windows.Forms;

using NetTools;
using AutoLibLocal;

namespace ExcelReportData
{
	/// <summary>
	/// Gives a command another hour offset from the report time (0 drops it), chosen once for the
	/// selection as change_CommandType does.
	/// </summary>
	public class change_TimeRange
	{
		private static int nNewOffset;
		private ConnectionStringList dsnList;
		private ArrayList memberArr;
		private string data;

		public change_TimeRange(ConnectionStringList dsnList, ArrayList memberArr, string data)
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
				change_ValueDlg dlg = new change_ValueDlg(Tools.IsLangKorean() ? "시간 오프셋 (시)" : "Hour offset", (parts.Length > 2) ? parts[2] : "0", null);
				if (dlg.ShowDialog() != DialogResult.OK || !int.TryParse(dlg.comboBox_Value.Text.Trim(), out nNewOffset))
				{
					BasicRptTool.cSaveChange = 1;
					return data;
				}
				BasicRptTool.cSaveChange = 2;
			}
			return BasicRptTool.makeCellCommand(parts[0], parts[1], (nNewOffset == 0) ? "" : nNewOffset.ToString());
		}
	}
}
