/*
 * Pairs the base object with its picker settings and sets its kind, so its group reports it as a
 * date/time picker.
 */
using System;

namespace GraphicModule
{
	/// <summary>A date/time picker object.</summary>
	public class ObjectDateTimePicker : ObjectExpand
	{
		public ObjectArgsDateTimePicker ObjectArgs = new ObjectArgsDateTimePicker();

		public ObjectDateTimePicker()
		{
			nObjectType = EnumObjectType.ObjectType_DateTimePicker;
		}
	}
}
