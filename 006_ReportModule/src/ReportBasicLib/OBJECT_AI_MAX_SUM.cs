/*
 * Appends nDataType after the tag and time fields. Read and Write both handle it last, so the
 * order matches both ways.
 */
using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// Maximum/sum: tag, time, nDataType (0..3).
	/// </summary>
	public class OBJECT_AI_MAX_SUM : OBJECT_TAG_TIME
	{
		public int nDataType;

		public override void Read(CommaBlockString cb)
		{
			base.Read(cb);
			nDataType = ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			base.Write(sb);
			Add(sb, nDataType);
		}
	}
}
