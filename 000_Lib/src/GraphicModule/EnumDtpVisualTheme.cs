using System;

namespace GraphicModule
{
	/// <summary>
	/// Date/time picker: the popup theme.
	/// </summary>
	public enum EnumDtpVisualTheme
	{
		LIGHT,
		DARK
	}
}
