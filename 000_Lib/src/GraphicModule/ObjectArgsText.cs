using System;

namespace GraphicModule
{
	/// <summary>The arguments of a text object: its shown text.</summary>
	public class ObjectArgsText
	{
		public string text = "";
	}
}
