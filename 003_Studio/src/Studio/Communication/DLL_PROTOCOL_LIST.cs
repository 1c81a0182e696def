using System;

namespace Studio.Communication
{
	/// <summary>
	/// One entry of the protocol list (Config\protocol.cfg). bProtocol 1 = a DLL protocol whose
	/// ports name it "DLL-" + title and whose library file is filename.
	/// </summary>
	public class DLL_PROTOCOL_LIST
	{
		public int bProtocol;
		public string title = "";
		public string filename = "";
	}
}
