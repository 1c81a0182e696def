using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// Page measures of a report: the paper is as wide as its widest table.
	/// </summary>
	public class ReportPrint
	{
		/// <summary>Width in pixels of the widest table (the first row's cell widths).</summary>
		public static int GetMaxTableWidth(REPORT_STRUCT report)
		{
			int max = 0;
			for (int t = 0; t < report.TableCount; t++)
			{
				TABLE_STRUCT table = (TABLE_STRUCT)report.tableBuf[t];
				int width = 0;
				for (int x = 0; x < table.cell_x; x++)
					width += ReportLib.GetCellStruct(table, x, 0).width;
				if (width > max) max = width;
			}
			return max;
		}
	}
}
