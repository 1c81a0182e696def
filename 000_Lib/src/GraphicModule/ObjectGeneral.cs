using System;

namespace GraphicModule
{
	/// <summary>The general properties every screen object has: its name, Studio title and description.</summary>
	public class ObjectGeneral
	{
		public string sClassName = "NoName";
		public string sOnStudioTitle = "";
		public string sObjectDescription = "";
	}
}
