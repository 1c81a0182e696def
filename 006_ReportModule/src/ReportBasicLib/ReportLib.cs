/*
 * Links cell command texts to objects. Names map to EnumCommand and to descriptions, and
 * ObjectStringToStruct and ObjectStructToString drive each object's Read and Write chain. The
 * class also orders the cursor selection, indexes cells, builds tables, and loads or saves a
 * REPORT_STRUCT as UTF-8 XML.
 */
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
		// EnumCommand 순서의 설명
		static readonly string[] sCommandDes = {
			"AI Current Value", "AI Average", "AI Minimum", "AI Maximum", "AI Standard Deviation", "AI Sum",
			"DI Average", "DI Sum", "AI Trend", "AI Chart", "AI Spectrum", "AI Orbit", "AI Polar",
			"AI Alarm List", "AI Minute List", "AI Moment Value", "AI Moment Time", "AI Max/Sum", "DI Max/Sum",
			"DI Current Value", "DI This Minute", "DI This Hour", "DI Latest", "DI Minute Data", "DI Hour Data",
			"DI Day Data", "DI Moment Value", "DI Moment Time", "DI Alarm List", "DI On/Off List",
			"DI On/Off Time", "DI On/Off Duration", "Multi Count", "Minute List", "Database", "String Variable", "" };

		/// <summary>The command of a name (case ignored), or NONE.</summary>
		public static EnumCommand ChangeCommandStringToId(string name)
		{
			// Every member is tried, NONE included, ignoring case and surrounding spaces. For
			// example, " ai_avg " gives AI_AVG.
			foreach (EnumCommand id in Enum.GetValues(typeof(EnumCommand)))
			{
				if (String.Compare(id.ToString(), name.Trim(), true) == 0)
					return id;
			}
			return EnumCommand.NONE;
		}

		public static void ChangeCommandIdToDes(out string des, EnumCommand id)
		{
			// sCommandDes has one entry per EnumCommand member, in the same order (37 each, NONE
			// last as ""). A new member needs its description at the same position.
			des = sCommandDes[(int)id];
		}

		/// <summary>Reads "=COMMAND,fields..." into obj: the command and its kind's fields in order.</summary>
		public static void ObjectStringToStruct<T>(ref T obj, string text) where T : OBJECT_PUBLIC
		{
			CommaBlockString cb = new CommaBlockString();
			string command = "";
			cb.Set(text);
			// The first block holds the command name with its leading '=', which TrimStart
			// removes.
			cb.GetString(ref command);
			obj.command = ChangeCommandStringToId(command.TrimStart('='));
			// The remaining fields are read in the kind's fixed order. For example,
			// "=AI_MAX_SUM,T1,1,0,0,2" gives tag T1, time 1/0/0 and nDataType 2.
			obj.Read(cb);
		}

		/// <summary>Writes obj back as "=COMMAND,fields...".</summary>
		public static void ObjectStructToString(ref string text, OBJECT_PUBLIC obj)
		{
			// The command is written by its enum name, and each field Write adds is preceded by a
			// comma, so the result parses back with ObjectStringToStruct.
			StringBuilder sb = new StringBuilder("=" + obj.command);
			obj.Write(sb);
			text = sb.ToString();
		}
		/// <summary>The cursor's selection with x1 &lt;= x2 and y1 &lt;= y2.</summary>
		public static void GetCursorZone(REPORT_STRUCT report, out int x1, out int y1, out int x2, out int y2)
		{
			x1 = report.cursor_x1;
			y1 = report.cursor_y1;
			x2 = report.cursor_x2;
			y2 = report.cursor_y2;
			// Tools.Temp is called only when a pair is out of order.
			if (x1 > x2) Tools.Temp(ref x1, ref x2);
			if (y1 > y2) Tools.Temp(ref y1, ref y2);
		}

		public static CELL_STRUCT GetCellStruct(TABLE_STRUCT table, int x, int y)
		{
			// Cells are stored row by row. x must stay below cell_x: with cell_x 4, (5,0) would
			// reach index 5, which is cell (1,1).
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
					// Cells are added row by row so that GetCellStruct's index finds them.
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
			// An existing file is overwritten, written as UTF-8 without a byte order mark.
			using (StreamWriter sw = new StreamWriter(path, false, new UTF8Encoding(false)))
				xs.Serialize(sw, report);
		}
	}
}
