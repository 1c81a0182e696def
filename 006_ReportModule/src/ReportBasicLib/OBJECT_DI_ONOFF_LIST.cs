/*
 * Adds field_time, nSort, field_view and bUseFromToTime after the tag and time fields. Read and
 * Write keep the same order so cell texts round-trip.
 */
using System;
using System.Text;
using NetTools;

namespace ReportBasicLib
{
	/// <summary>
	/// On/off list: tag, time, field_time, nSort, field_view, bUseFromToTime.
	/// </summary>
	public class OBJECT_DI_ONOFF_LIST : OBJECT_TAG_TIME
	{
		public int field_time;
		public int nSort;
		public int field_view;
		public sbyte bUseFromToTime;

		public override void Read(CommaBlockString cb)
		{
			base.Read(cb);
			field_time = ReadInt(cb);
			nSort = ReadInt(cb);
			field_view = ReadInt(cb);
			// The flag is read as an int and narrowed to sbyte; Write emits it as a number again.
			bUseFromToTime = (sbyte)ReadInt(cb);
		}

		public override void Write(StringBuilder sb)
		{
			base.Write(sb);
			Add(sb, field_time);
			Add(sb, nSort);
			Add(sb, field_view);
			Add(sb, bUseFromToTime);
		}
	}
}
