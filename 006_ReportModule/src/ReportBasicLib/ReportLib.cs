using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// Report helpers: the selection zone, cell access, new tables and the .rptx file.
	/// </summary>
	public class ReportLib
	{
		/// <summary>The cursor's selection with x1 &lt;= x2 and y1 &lt;= y2.</summary>
		public static void GetCursorZone(REPORT_STRUCT report, out int x1, out int y1, out int x2, out int y2)
		{
			x1 = report.cursor_x1;
			y1 = report.cursor_y1;
			x2 = report.cursor_x2;
			y2 = report.cursor_y2;
			if (x1 > x2) Tools.Temp(ref x1, ref x2);
			if (y1 > y2) Tools.Temp(ref y1, ref y2);
		}

		public static CELL_STRUCT GetCellStruct(TABLE_STRUCT table, int x, int y)
		{
			return (CELL_STRUCT)table.cellBuf[y * table.cell_x + x];
		}

		/// <summary>A table of cellX x cellY empty cells.</summary>
		public static TABLE_STRUCT NewTable(int cellX, int cellY)
		{
			TABLE_STRUCT table = new TABLE_STRUCT();
			table.cell_x = cellX;
			table.cell_y = cellY;
			for (int y = 0; y < cellY; y++)
			{
				for (int x = 0; x < cellX; x++)
				{
					CELL_STRUCT cell = new CELL_STRUCT();
					cell.x = x;
					cell.y = y;
					table.cellBuf.Add(cell);
				}
			}
			return table;
		}

		public static REPORT_STRUCT LoadReport(string path)
		{
			XmlSerializer xs = new XmlSerializer(typeof(REPORT_STRUCT));
			using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
				return (REPORT_STRUCT)xs.Deserialize(sr);
		}

		public static void SaveReport(REPORT_STRUCT report, string path)
		{
			XmlSerializer xs = new XmlSerializer(typeof(REPORT_STRUCT));
			using (StreamWriter sw = new StreamWriter(path, false, new UTF8Encoding(false)))
				xs.Serialize(sw, report);
		}
	}
}
