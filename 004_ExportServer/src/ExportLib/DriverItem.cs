using System;

namespace ExportLib
{
	/// <summary>An export-driver plug-in: its protocol name and the absolute path of its assembly.</summary>
	public class DriverItem
	{
		public string name;
		public string filename;

		public DriverItem(string name, string filename)
		{
			this.name = name;
			this.filename = filename;
		}
	}
}
