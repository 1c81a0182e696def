using System;
using System.ComponentModel;

namespace ReportBasicLib
{
	/// <summary>
	/// Display format of a cell. cType: 0 general, 1 number, 2 date/time, 3 elapsed time;
	/// cDateTime and cTimeCount index the pattern lists of the cell format dialog.
	/// </summary>
	[Serializable]
	public struct DISPLAY_FORMAT_STRUCT
	{
		[DefaultValue(typeof(sbyte), "0")]
		public sbyte cType;
		[DefaultValue(typeof(sbyte), "0")]
		public sbyte cUnderPoint;
		[DefaultValue(typeof(sbyte), "0")]
		public sbyte bThousandComma;
		[DefaultValue(typeof(sbyte), "0")]
		public sbyte bWeekAdd;
		[DefaultValue(typeof(sbyte), "0")]
		public sbyte cDateTime;
		[DefaultValue(typeof(sbyte), "0")]
		public sbyte cTimeCount;
	}
}
