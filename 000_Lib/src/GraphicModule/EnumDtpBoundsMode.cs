using System;

namespace GraphicModule
{
	/// <summary>
	/// Date/time picker: the selectable range is fixed dates or the recent N units up to today.
	/// </summary>
	public enum EnumDtpBoundsMode
	{
		FIXED = 0,
		RECENT = 1
	}
}
