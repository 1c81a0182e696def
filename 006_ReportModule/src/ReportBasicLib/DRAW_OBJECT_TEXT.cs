using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ReportBasicLib
{
	/// <summary>
	/// A text block in the box x1,y1 - x2,y2; align 0 left, 1 centre, 2 right.
	/// </summary>
	[Serializable]
	public class DRAW_OBJECT_TEXT
	{
		public int x1;
		public int y1;
		public int x2;
		public int y2;
		public string fontName;
		public float fontSize;
		public FontStyle fontStyle;
		[XmlIgnore]
		public Color color;
		public string text;
		public int align;

		[XmlElement("color")]
		public int colorArgb
		{
			get { return color.ToArgb(); }
			set { color = Color.FromArgb(value); }
		}
	}
}
