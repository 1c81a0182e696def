using System;

namespace Studio.Communication
{
	/// <summary>
	/// The settings of one communication port (Config\port.cfg).
	/// </summary>
	public class PORT_STRUCT
	{
		public int no;
		public bool bActiveFlag = false;
		public string sScanProtocol = "";
	}
}
