using System;

namespace GraphicModule
{
	/// <summary>The kind of a screen object, as its group reports it (GetObjectType).</summary>
	public enum EnumObjectType
	{
		ObjectType_Button = 1,
		ObjectType_Text = 2,
		ObjectType_SingleText = 3,
		ObjectType_DateTimePicker = 4,
		GroupLayerType = 28,
		ObjectType_MouseGroupLayer = 50,
	}
}
