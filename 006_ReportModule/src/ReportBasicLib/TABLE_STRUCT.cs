using System;
using System.Collections;
using System.Xml.Serialization;

namespace ReportBasicLib
{
	/// <summary>
	/// One table of cell_x columns and cell_y rows; cellBuf holds the cells row by row,
	/// cell (x, y) at y * cell_x + x.
	/// </summary>
	[Serializable]
	public class TABLE_STRUCT
	{
		public int cell_x;
		public int cell_y;
		[XmlArrayItem(typeof(CELL_STRUCT))]
		public ArrayList cellBuf = new ArrayList();
	}
}
