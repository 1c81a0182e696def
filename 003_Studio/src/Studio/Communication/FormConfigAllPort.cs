using System;
using System.IO;
using System.Text;
using NetTools;
using AutoLibLocal;

namespace Studio.Communication
{
	/// <summary>
	/// The ports of the project. Config\port.cfg (UTF-8) holds one port a line:
	/// no,active (1 or 0),scan protocol.
	/// </summary>
	public class FormConfigAllPort
	{
		public const int MAX_PORT = 32;

		/// <summary>
		/// Fills pt with the saved settings of port pt.no; a port not in the file stays inactive.
		/// </summary>
		public static void CommDeviceRead(PORT_STRUCT pt)
		{
			string name = Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "Config"), "port.cfg");
			if (File.Exists(name) == false)
				return;

			CommaBlockString csv = new CommaBlockString();
			int no = 0, active = 0;
			string protocol = "";
			foreach (string line in File.ReadAllLines(name, Encoding.UTF8))
			{
				if (line.Trim().Length == 0)
					continue;
				csv.Set(line);
				csv.GetInt(ref no);
				csv.GetInt(ref active);
				csv.GetString(ref protocol);
				if (no == pt.no)
				{
					pt.bActiveFlag = active == 1;
					pt.sScanProtocol = protocol.Trim();
					return;
				}
			}
		}
	}
}
