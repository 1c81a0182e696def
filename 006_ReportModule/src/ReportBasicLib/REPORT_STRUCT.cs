using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;

namespace ReportBasicLib
{
	/// <summary>
	/// One report document: its tables, header, footer, paper colour and the editor's cursor.
	/// Kept in a .rptx file as XML; deep-copied for undo.
	/// </summary>
	[Serializable]
	public class REPORT_STRUCT
	{
		[XmlArrayItem(typeof(TABLE_STRUCT))]
		public ArrayList tableBuf = new ArrayList();
		public HEAD_FOOT_STRUCT header = new HEAD_FOOT_STRUCT();
		public HEAD_FOOT_STRUCT footer = new HEAD_FOOT_STRUCT();
		[XmlIgnore]
		public Color lColorPaper = Color.White;

		// 커서 위치 (표 번호, 선택 영역의 두 모서리)
		public int cursor_table;
		public int cursor_x1;
		public int cursor_y1;
		public int cursor_x2;
		public int cursor_y2;

		public int TableCount
		{
			get { return tableBuf.Count; }
		}

		[XmlElement("lColorPaper")]
		public int lColorPaperArgb
		{
			get { return lColorPaper.ToArgb(); }
			set { lColorPaper = Color.FromArgb(value); }
		}
	}
}
