using System;

namespace AutoLib
{
	/// <summary>
	/// One tag of the project's tag list: its kind (AI, AO, DI, DO or ST), name, description and
	/// current value (as text).
	/// </summary>
	public class TagClass
	{
		public string kind = "";
		public string tag = "";
		public string desc = "";
		public string value = "";
	}
}
