/*
 * A header/footer line from x1,y1 to x2,y2 with a thickness, style and colour.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ReportBasicLib
{
	[Serializable]
	public class DRAW_OBJECT_LINE
	{
		public int x1;
		public int y1;
		public int x2;
		public int y2;
		public int thick;
		public int style;
		[XmlIgnore]
		public Color color;

		/// <summary>
		/// The Color is skipped by XML; its ARGB int is saved instead.
		/// </summary>
		[XmlElement("color")]
		public int colorArgb
		{
			get { return color.ToArgb(); }
			set { color = Color.FromArgb(value); }
		}
	}
}
