namespace AutoLib
{
	/// <summary>The kind of data source a ConnectionString names.</summary>
	public enum DbConnectionType
	{
		/// <summary>An ODBC data source, named by its DSN.</summary>
		Odbc
	}
}
