using System;

namespace ExportLib
{
	/// <summary>One mapping of an export server: the address (0..9999) and the tag sent there.</summary>
	public class ExportTag
	{
		public int address;
		public string tag = "";
	}
}
