using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// Maximum/sum: tag, time, nDataType (0..3).
	/// </summary>
	public class OBJECT_AI_MAX_SUM : OBJECT_PUBLIC
	{
		public string tag = "";
		public OBJECT_TIME time = new OBJECT_TIME();
		public int nDataType;

		public override void Read(CommaBlockString cb)
		{
			tag = ReadString(cb);
			time.Read(cb);
			nDataType = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			Add(sb, tag);
			time.Write(sb);
			Add(sb, nDataType);
		}
	}
}
