using System;

namespace GraphicModule
{
	/// <summary>A script bound to one property of an object (size, location, colour...).</summary>
	public class ScriptProperty
	{
		public ScriptClass script;
	}
}
