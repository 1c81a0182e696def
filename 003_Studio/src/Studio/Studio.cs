using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Studio
{
	public class config
	{
		public config()
		{
		}

		static public ConfigTotal total = new ConfigTotal();
		
		static public void Load()
		{
			string fileName = Application.CommonAppDataPath + @"\Studio.cfg"; 

			// No saved file yet, so total keeps the defaults set by ConfigTotal's field
			// initializers.
			if( File.Exists( fileName ) == false )
				return;

			Stream st = File.OpenRead( fileName );                
            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new 
                System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
			// The file lies in a folder every local user can write, so only the settings types are bound.
			formatter.Binder = new ConfigBinder();
		
			try {
				// A file that fails to parse, or names a type the binder refuses, leaves total as
				// it was.
				total = (ConfigTotal)formatter.Deserialize(st) ; 
			} catch {
			}
			st.Close();
		}
		static public void Save()
		{
			// Must stay the same path Load reads, or saved settings are never found.
			string fileName = Application.CommonAppDataPath + @"\Studio.cfg"; 

			// File.Create truncates any earlier Studio.cfg before the new settings are written.
			Stream st = File.Create( fileName );                
			st.Flush();

            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new 
                System.Runtime.Serialization.Formatters.Soap.SoapFormatter();

            formatter.Serialize(st, total) ; 
			st.Close();
		}
	}
	/// <summary>
	/// Admits only the types a saved ConfigTotal names. The formatter asks it for every type the
	/// file names with its assembly; any other type is refused and Load keeps the defaults.
	/// </summary>
	class ConfigBinder : System.Runtime.Serialization.SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(ConfigTotal).FullName) return typeof(ConfigTotal);
			if (typeName == typeof(Color).FullName) return typeof(Color);
			throw new System.Runtime.Serialization.SerializationException("Type not allowed in Studio.cfg: " + typeName);
		}
	}
	[Serializable()]
	public class ConfigTotal
	{	
		public string sEditFileName;

		// Guide Line 설정
		public bool bGuideLineFit = false;
		public int nGuideLineUnitX = 20;
		public int nGuideLineUnitY = 20;
		public int nGuideLineDisplayX = 1;
		public int nGuideLineDisplayY = 1;
		public int nGuideLineType = 0;
		public Color lGuideLineColor = Color.Gray;

		public bool bGuideLineMatchUnit = true;
		public bool bGuideLineMatchDisplay = true;

		public ConfigTotal()
		{
			// The default edit target sits in the folder of the running executable.
			sEditFileName = Application.StartupPath + @"\SU30.EXE";
		}
	}
}
