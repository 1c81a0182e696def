using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GraphicModule
{
	/// <summary>One screen (module): its objects and its five module scripts, kept as XML in a .modx file.</summary>
	public class ObjectRoot
	{
		public ScriptClass scriptModuleStart;
		public ScriptClass scriptModuleEnd;
		public ScriptClass scriptModuleAlways;
		public ScriptClass scriptModuleActive;
		public ScriptClass scriptModuleDeactive;
		public ObjectPublicGroupLayer groupRoot = new ObjectPublicGroupLayer();

		static readonly XmlSerializer serializer = new XmlSerializer(typeof(ObjectRoot));

		/// <summary>
		/// Loads a .modx file without any message or window (it may run on a worker thread);
		/// false when the file cannot be read as a screen.
		/// </summary>
		public bool LoadQuiet(Form owner, string path)
		{
			ObjectRoot loaded;
			try
			{
				using (FileStream st = File.OpenRead(path))
					loaded = (ObjectRoot)serializer.Deserialize(st);
			}
			catch
			{
				return false;
			}
			if (loaded == null || loaded.groupRoot == null) return false;
			scriptModuleStart = loaded.scriptModuleStart;
			scriptModuleEnd = loaded.scriptModuleEnd;
			scriptModuleAlways = loaded.scriptModuleAlways;
			scriptModuleActive = loaded.scriptModuleActive;
			scriptModuleDeactive = loaded.scriptModuleDeactive;
			groupRoot = loaded.groupRoot;
			return true;
		}

		/// <summary>Saves the screen as a .modx file (UTF-8 XML).</summary>
		public void Save(string path)
		{
			using (StreamWriter st = new StreamWriter(path, false, new UTF8Encoding(false)))
				serializer.Serialize(st, this);
		}
	}
}
