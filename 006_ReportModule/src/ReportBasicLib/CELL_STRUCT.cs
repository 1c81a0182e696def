using System;
using System.ComponentModel;

namespace ReportBasicLib
{
	/// <summary>
	/// One cell. cGroup: 0 none, 1 start of a merged group (nGroupX/Y = far corner),
	/// 2 inside a group (nGroupX/Y = start cell). Values equal to the defaults are left out of
	/// the .rptx.
	/// </summary>
	[Serializable]
	public class CELL_STRUCT
	{
		public int x;
		public int y;
		[DefaultValue(80)]
		public int width = 80;
		[DefaultValue(20)]
		public int height = 20;
		[DefaultValue("")]
		public string text = "";
		[DefaultValue(typeof(sbyte), "0")]
		public sbyte cGroup;
		[DefaultValue(0)]
		public int nGroupX;
		[DefaultValue(0)]
		public int nGroupY;
		public DISPLAY_FORMAT_STRUCT format;
	}
}
