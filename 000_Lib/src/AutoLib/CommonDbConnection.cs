using System;
using System.Data.Odbc;

namespace AutoLib
{
	/// <summary>
	/// One open data source. SQL text takes its values as '?' parameters, in order.
	/// </summary>
	public class CommonDbConnection : IDisposable
	{
		DbConnectionType dbConnectionType;
		string dsn;
		bool bAddCommitAfterCommand;
		OdbcConnection conn;

		public CommonDbConnection(DbConnectionType dbConnectionType, string dsn, bool bAddCommitAfterCommand)
		{
			this.dbConnectionType = dbConnectionType;
			this.dsn = dsn;
			this.bAddCommitAfterCommand = bAddCommitAfterCommand;
		}

		public void Open()
		{
			conn = new OdbcConnection("DSN=" + dsn);
			conn.Open();
		}

		OdbcCommand Command(string sql, object[] values)
		{
			OdbcCommand cmd = new OdbcCommand(sql, conn);
			foreach (object v in values)
				cmd.Parameters.Add(new OdbcParameter("", v ?? DBNull.Value));
			return cmd;
		}

		/// <summary>The first column of the first row, or null when there is no row.</summary>
		public object ExecuteScalar(string sql, params object[] values)
		{
			using (OdbcCommand cmd = Command(sql, values))
			{
				object o = cmd.ExecuteScalar();
				return (o == DBNull.Value) ? null : o;
			}
		}

		/// <summary>Runs a command and returns the rows it changed; COMMIT follows when the source asks for it.</summary>
		public int ExecuteNonQuery(string sql, params object[] values)
		{
			int n;
			using (OdbcCommand cmd = Command(sql, values))
				n = cmd.ExecuteNonQuery();
			if (bAddCommitAfterCommand)
			{
				using (OdbcCommand commit = new OdbcCommand("COMMIT", conn))
					commit.ExecuteNonQuery();
			}
			return n;
		}

		public void Dispose()
		{
			if (conn != null) conn.Dispose();
			conn = null;
		}
	}
}
