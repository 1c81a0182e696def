using System;

namespace ReportBasicLib
{
	/// <summary>
	/// One cell. cGroup: 0 none, 1 start of a merged group (nGroupX/Y = far corner),
	/// 2 inside a group (nGroupX/Y = start cell).
	/// </summary>
	[Serializable]
	public class CELL_STRUCT
	{
		public int x;
		public int y;
		public int width = 80;
		public int height = 20;
		public string text = "";
		public sbyte cGroup;
		public int nGroupX;
		public int nGroupY;
		public DISPLAY_FORMAT_STRUCT format;
	}
}
