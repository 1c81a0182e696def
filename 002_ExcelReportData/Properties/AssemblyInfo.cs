using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("ExcelReportData")]
[assembly: AssemblyDescription("Back end of the Excel report add-in")]
// The add-in creates ConnectRoot through COM; types that must not be seen are marked
// ComVisible(false) one by one.
[assembly: ComVisible(true)]
// The add-in compares its own version with this one (ConnectRoot.getExcelReportVersion).
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
