using System;

namespace AutoLib
{
	/// <summary>
	/// An AI tag: bit 2 of the protect flags forbids control; link types 0 and 1 write through the
	/// AO setpoint tag, whose index in TagLib.arrayTag is looked up into nSubOutAnalogSP[0].
	/// </summary>
	public class TagAiClass : TagClass
	{
		public int wProtectFlags;
		public int cTagLinkType;
		public string sSubOutAnalogSP = "";
		public int[] nSubOutAnalogSP = new int[] { TagLib.TAG_NOT_FOUND };
	}
}
