/*
 * The editor's view modes; EDIT is the only member.
 */
namespace ReportBasicLib
{
	public enum EnumViewMode
	{
		EDIT,
	}
}
