using System;
using System.Windows.Forms;

namespace GraphicModule
{
	/// <summary>
	/// A date field that shows the time as well when ShowTime is set.
	/// </summary>
	public class DateTimePickerField : DateTimePicker
	{
		bool showTime = false;

		public DateTimePickerField()
		{
			Format = DateTimePickerFormat.Custom;
			CustomFormat = "yyyy-MM-dd";
		}

		public bool ShowTime
		{
			get { return showTime; }
			set
			{
				showTime = value;
				CustomFormat = value ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
			}
		}
	}
}
