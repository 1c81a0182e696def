/*
 * A text object: an ObjectExpand tagged ObjectType_Text, with its own ObjectArgsText.
 */
using System;

namespace GraphicModule
{
	/// <summary>A text object.</summary>
	public class ObjectText : ObjectExpand
	{
		public ObjectArgsText ObjectArgs = new ObjectArgsText();

		public ObjectText()
		{
			nObjectType = EnumObjectType.ObjectType_Text;
		}
	}
}
