using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// Row count of a period: time.
	/// </summary>
	public class OBJECT_ETC_MULTI_COUNT : OBJECT_PUBLIC
	{
		public OBJECT_TIME time = new OBJECT_TIME();

		public override void Read(CommaBlockString cb)
		{
			time.Read(cb);
		}

		public override void Write(StringBuilder sb)
		{
			time.Write(sb);
		}
	}
}
