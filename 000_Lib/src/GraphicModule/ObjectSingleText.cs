/*
 * A single-line text object: an ObjectExpand tagged ObjectType_SingleText, with its own text
 * arguments.
 */
using System;

namespace GraphicModule
{
	/// <summary>A single-line text object.</summary>
	public class ObjectSingleText : ObjectExpand
	{
		public ObjectArgsText ObjectArgs = new ObjectArgsText();

		public ObjectSingleText()
		{
			nObjectType = EnumObjectType.ObjectType_SingleText;
		}
	}
}
