using System;

namespace GraphicModule
{
	/// <summary>
	/// Date/time picker: how the time is entered (the property page's combo order).
	/// </summary>
	public enum EnumDtpTimeInput
	{
		NUMPAD = 0,
		NONE = 1
	}
}
