using System;
using System.Collections;
using System.Xml.Serialization;

namespace ReportBasicLib
{
	/// <summary>
	/// Page header or footer: a band of height pixels holding lines and text blocks.
	/// </summary>
	[Serializable]
	public class HEAD_FOOT_STRUCT
	{
		public int height = 60;
		[XmlArrayItem(typeof(DRAW_ONE_OBJECT))]
		public ArrayList blockObject = new ArrayList();
	}
}
