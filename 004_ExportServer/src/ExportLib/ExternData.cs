using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace ExportLib
{
	/// <summary>The export drivers found at start (DriverItem each).</summary>
	public static class ExternData
	{
		public static ArrayList driverList = new ArrayList();

		/// <summary>
		/// Adds every assembly of the folder that holds a ClassExportGate2, named after its file.
		/// </summary>
		public static void LoadDriverList(string folder)
		{
			driverList.Clear();
			if (!Directory.Exists(folder))
				return;
			string[] files = Directory.GetFiles(folder, "*.dll");
			Array.Sort(files);
			foreach (string file in files)
			{
				string filename = Path.GetFullPath(file);
				try
				{
					foreach (Type type in Assembly.LoadFile(filename).GetTypes())
					{
						if (type.Name == "ClassExportGate2")
						{
							driverList.Add(new DriverItem(Path.GetFileNameWithoutExtension(filename), filename));
							break;
						}
					}
				}
				catch (BadImageFormatException)
				{
				}
				catch (ReflectionTypeLoadException)
				{
				}
			}
		}
	}
}
