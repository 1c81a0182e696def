using System;

namespace ExcelReportData
{
	/// <summary>
	/// Reads an Excel selection address such as "$A$1:$C$4,E2": its areas (0 based) and each
	/// area's first and last column (bX true, A = 1) or row (bX false). The last address read is
	/// kept for every instance, as the add-in asks for the count and the bounds in separate calls.
	/// </summary>
	public class change_SelectionBufAnalysis
	{
		private static int[,] area = new int[0, 4];

		public int changeSelectionCount(string selBuf)
		{
			string[] parts = selBuf.Split(',');
			area = new int[parts.Length, 4];
			for (int i = 0; i < parts.Length; i++)
			{
				string[] cells = parts[i].Split(':');
				int x1, y1, x2, y2;
				readCell(cells[0], out x1, out y1);
				readCell(cells[cells.Length - 1], out x2, out y2);
				area[i, 0] = Math.Min(x1, x2);
				area[i, 1] = Math.Min(y1, y2);
				area[i, 2] = Math.Max(x1, x2);
				area[i, 3] = Math.Max(y1, y2);
			}
			return parts.Length;
		}

		public int changeSelectionGetStart(int pos, bool bX)
		{
			if (pos < 0 || pos >= area.GetLength(0)) return 0;
			return bX ? area[pos, 0] : area[pos, 1];
		}

		public int changeSelectionGetEnd(int pos, bool bX)
		{
			if (pos < 0 || pos >= area.GetLength(0)) return 0;
			return bX ? area[pos, 2] : area[pos, 3];
		}

		// "$C$4" gives column 3 and row 4; the '$' marks are skipped.
		private static void readCell(string cell, out int x, out int y)
		{
			x = 0;
			y = 0;
			foreach (char c in cell.Trim().ToUpper())
			{
				if (c >= 'A' && c <= 'Z') x = x * 26 + (c - 'A' + 1);
				else if (c >= '0' && c <= '9') y = y * 10 + (c - '0');
			}
		}
	}
}
