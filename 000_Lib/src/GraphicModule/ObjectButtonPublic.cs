using System;

namespace GraphicModule
{
	/// <summary>A button object; Text is its caption.</summary>
	public class ObjectButtonPublic : ObjectExpand
	{
		public string Text = "";

		public ObjectButtonPublic()
		{
			nObjectType = EnumObjectType.ObjectType_Button;
		}
	}
}
