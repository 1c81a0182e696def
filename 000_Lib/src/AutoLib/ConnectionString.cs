using System;

namespace AutoLib
{
	/// <summary>One data source of the DSN list: its name, kind and whether a COMMIT follows each command.</summary>
	[Serializable]
	public class ConnectionString
	{
		public string dsn = "";
		public DbConnectionType dbConnectionType = DbConnectionType.Odbc;
		public bool bAddCommitAfterCommand;
	}
}
