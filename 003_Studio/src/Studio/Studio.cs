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

			if( File.Exists( fileName ) == false )
				return;

			Stream st = File.OpenRead( fileName );                
            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new 
                System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
		
			try {
				total = (ConfigTotal)formatter.Deserialize(st) ; 
			} catch {
			}
			st.Close();
		}
		static public void Save()
		{
			string fileName = Application.CommonAppDataPath + @"\Studio.cfg"; 

			Stream st = File.Create( fileName );                
			st.Flush();

            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new 
                System.Runtime.Serialization.Formatters.Soap.SoapFormatter();

            formatter.Serialize(st, total) ; 
			st.Close();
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
			sEditFileName = Application.StartupPath + @"\SU30.EXE";
		}
	}
}
