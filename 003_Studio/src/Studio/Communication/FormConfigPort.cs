using System;
using System.Collections;
using System.IO;
using System.Text;
using NetTools;
using AutoLibLocal;

namespace Studio.Communication
{
	/// <summary>
	/// The settings of one port. Config\protocol.cfg (UTF-8) lists the protocols, one a line:
	/// kind (1 = DLL protocol),title,file name.
	/// </summary>
	public class FormConfigPort
	{
		/// <summary>
		/// The protocols of the project as DLL_PROTOCOL_LIST items; empty when none are listed.
		/// </summary>
		public static ArrayList LoadProtocolList()
		{
			ArrayList list = new ArrayList();
			string name = Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "Config"), "protocol.cfg");
			if (File.Exists(name) == false)
				return list;

			CommaBlockString csv = new CommaBlockString();
			foreach (string line in File.ReadAllLines(name, Encoding.UTF8))
			{
				if (line.Trim().Length == 0)
					continue;
				DLL_PROTOCOL_LIST dll = new DLL_PROTOCOL_LIST();
				csv.Set(line);
				csv.GetInt(ref dll.bProtocol);
				csv.GetString(ref dll.title);
				csv.GetString(ref dll.filename);
				dll.title = dll.title.Trim();
				dll.filename = dll.filename.Trim();
				list.Add(dll);
			}
			return list;
		}
	}
}
