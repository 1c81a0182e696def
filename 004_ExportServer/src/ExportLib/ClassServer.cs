using System;
using System.Collections;
using System.Xml.Serialization;

namespace ExportLib
{
	/// <summary>
	/// One export server: the TCP port it serves, the export protocol (driver name) and its option
	/// text, the address-to-tag map, the disconnect timeout (5..3600 s) and the optional status tag.
	/// </summary>
	public class ClassServer
	{
		public int port = 1000;
		public string protocol = "";
		public string protocol_option = "";
		[XmlArrayItem(typeof(ExportTag))]
		public ArrayList arrayTag = new ArrayList();
		public int nDisconnectTimeOutOnNoSignal = 10;
		public bool bUseTestValue;
		public bool bUseStatusTag;
		public string statusTag = "";
	}
}
