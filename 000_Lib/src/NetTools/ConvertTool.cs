/*
 * Decimal-to-int and decimal-to-sbyte wrappers over Convert, which rounds halves to even and
 * throws on overflow.
 */
using System;

namespace NetTools
{
	public static class ConvertTool
	{
		public static int ToInt32(decimal value) { return Convert.ToInt32(value); }
		public static sbyte ToSByte(decimal value) { return Convert.ToSByte(value); }
	}
}
