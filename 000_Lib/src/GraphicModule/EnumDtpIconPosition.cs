using System;

namespace GraphicModule
{
	/// <summary>
	/// Date/time picker: where the calendar/clock icon sits (none = hidden).
	/// </summary>
	public enum EnumDtpIconPosition
	{
		NONE,
		RIGHT
	}
}
