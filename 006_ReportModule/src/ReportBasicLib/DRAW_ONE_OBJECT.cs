using System;
using System.Xml.Serialization;

namespace ReportBasicLib
{
	/// <summary>
	/// One header/footer object; p holds a DRAW_OBJECT_LINE or a DRAW_OBJECT_TEXT as type says.
	/// </summary>
	[Serializable]
	public class DRAW_ONE_OBJECT
	{
		public EnumDrawType type;
		[XmlElement("line", typeof(DRAW_OBJECT_LINE))]
		[XmlElement("text", typeof(DRAW_OBJECT_TEXT))]
		public object p;
	}
}
