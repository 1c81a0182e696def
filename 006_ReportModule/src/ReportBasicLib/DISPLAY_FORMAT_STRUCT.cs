using System;

namespace ReportBasicLib
{
	/// <summary>
	/// Display format of a cell. cType: 0 general, 1 number, 2 date/time, 3 elapsed time;
	/// cDateTime and cTimeCount index the pattern lists of the cell format dialog.
	/// </summary>
	[Serializable]
	public struct DISPLAY_FORMAT_STRUCT
	{
		public sbyte cType;
		public sbyte cUnderPoint;
		public sbyte bThousandComma;
		public sbyte bWeekAdd;
		public sbyte cDateTime;
		public sbyte cTimeCount;
	}
}
