using System;

namespace Studio
{
	/// <summary>What the parts of the editor share: its main window.</summary>
	public static class SharedStudio
	{
		public static FormMain formMain;
	}
}
