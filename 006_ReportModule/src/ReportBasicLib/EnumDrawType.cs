/*
 * Tells which class DRAW_ONE_OBJECT.p holds: a line or a text.
 */
namespace ReportBasicLib
{
	public enum EnumDrawType
	{
		DRAW_TYPE_LINE,
		DRAW_TYPE_TEXT,
	}
}
