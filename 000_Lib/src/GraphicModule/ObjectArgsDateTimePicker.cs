/*
 * Holds the settings as public fields with defaults, so a new picker is an instant picker with
 * full date and time, numpad time entry and a fixed range.
 */
using System;

namespace GraphicModule
{
	/// <summary>
	/// The settings of a date/time picker object. MaxSpanSeconds: -1 = default (24 h),
	/// 0 = unlimited, above 0 = seconds.
	/// </summary>
	[Serializable]
	public class ObjectArgsDateTimePicker
	{
		public EnumDtpMode Mode = EnumDtpMode.Instant;
		public string Format = "yyyy-MM-dd HH:mm:ss";
		public EnumDtpTimeInput TimeInput = EnumDtpTimeInput.NUMPAD;
		public EnumDtpVisualTheme nVisualTheme = EnumDtpVisualTheme.LIGHT;
		public EnumDtpIconPosition IconPosition = EnumDtpIconPosition.RIGHT;
		public bool HideDatePad = false;
		public EnumDtpBoundsMode BoundsMode = EnumDtpBoundsMode.FIXED;
		/// <summary>
		/// MinDate and MaxDate bound the range when BoundsMode is FIXED.
		/// </summary>
		public DateTime MinDate = new DateTime(2000, 1, 1);
		public DateTime MaxDate = new DateTime(2099, 12, 31, 23, 59, 59);
		/// <summary>
		/// With BoundsMode RECENT, the default range is the recent 6 months up to today.
		/// </summary>
		public int RecentAmount = 6;
		public EnumDtpBoundsUnit RecentUnit = EnumDtpBoundsUnit.MONTH;
		public long MaxSpanSeconds = -1;
		public string StartTag = "";
		public string EndTag = "";
	}
}
