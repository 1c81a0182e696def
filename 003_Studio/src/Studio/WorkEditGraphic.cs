using System;
using GraphicModule;

namespace Studio
{
	/// <summary>What one screen editor works on: the screen and its file.</summary>
	public class WorkEditGraphic
	{
		public ObjectRoot obj;
		public string sFileName;
		/// <summary>Changed since it was opened or saved.</summary>
		public bool bModified;
	}
}
