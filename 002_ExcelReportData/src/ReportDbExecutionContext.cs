using System;
using System.Collections.Generic;
using System.Text;
using AutoLib;
using AutoLibLocal;

namespace ExcelReportData
{
    /// <summary>
    /// Holds at most one connection per normalized DSN key, opening it on the first request for
    /// that key; a key whose open failed stays recorded and is not tried again while this context
    /// lives.
    /// </summary>
    public sealed class ReportDbExecutionContext : IDisposable
    {
        private readonly object sync = new object();
        private readonly IReportDbConnectionFactory factory;
        /// <summary>
        /// Keys come from NormalizeDsn and are compared ordinally, so DSN texts that differ only in
        /// letter case get separate entries.
        /// </summary>
        private readonly Dictionary<string, ConnectionEntry> connections =
            new Dictionary<string, ConnectionEntry>(StringComparer.Ordinal);
        /// <summary>
        /// Set once by Dispose; after that GetConnection returns null instead of creating new
        /// entries.
        /// </summary>
        private bool disposed;
        private int connectionOpenAttemptCount;
        private int failedConnectionCount;

        public ReportDbExecutionContext()
            : this(new DefaultConnectionFactory())
        {
        }

        public ReportDbExecutionContext(IReportDbConnectionFactory factory)
        {
            if (factory == null)
                throw new ArgumentNullException("factory");

            this.factory = factory;
        }

        public int ConnectionCount
        {
            get
            {
                lock (sync)
                {
                    // Entries whose open failed have no connection, so they are left out of this
                    // count.
                    int count = 0;

                    foreach (KeyValuePair<string, ConnectionEntry> item in connections)
                    {
                        if (item.Value.Connection != null)
                            count++;
                    }

                    return count;
                }
            }
        }

        public int FailedConnectionCount
        {
            get
            {
                lock (sync)
                {
                    return failedConnectionCount;
                }
            }
        }

        public int ConnectionOpenAttemptCount
        {
            get
            {
                lock (sync)
                {
                    return connectionOpenAttemptCount;
                }
            }
        }

        public CommonDbConnection GetConnection(ConnectionString dsn)
        {
            if (dsn == null)
                return null;

            string key = NormalizeDsn(dsn);

            // The lock is held across Create and Open, so two callers asking for the same key
            // cannot both open it, but a slow open blocks every other caller.
            lock (sync)
            {
                if (disposed)
                    return null;

                ConnectionEntry entry;

                // An earlier failure left an entry with a null Connection, so repeat requests for
                // that key return null without retrying.
                if (connections.TryGetValue(key, out entry))
                    return entry.Connection;

                // The entry is stored before the attempt so that a failure is still recorded when
                // the catch block returns.
                entry = new ConnectionEntry();
                connections[key] = entry;

                CommonDbConnection conn = null;

                try
                {
                    conn = factory.Create(dsn);

                    if (conn == null)
                        throw new InvalidOperationException("The report DB connection factory returned null.");

                    // Counted only after Create returns a non-null connection, so a Create that
                    // throws or returns null raises the failure count but not this one.
                    connectionOpenAttemptCount++;
                    factory.Open(conn);

                    entry.Connection = conn;
                    return conn;
                }
                catch (Exception ex)
                {
                    entry.Error = ex;
                    failedConnectionCount++;

                    // The half-built connection is released, and errors from disposing it are
                    // ignored so the caller still gets null.
                    if (conn != null)
                    {
                        try
                        {
                            conn.Dispose();
                        }
                        catch
                        {
                        }
                    }

                    return null;
                }
            }
        }

        public static string NormalizeDsn(ConnectionString dsn)
        {
            if (dsn == null)
                return string.Empty;

            StringBuilder builder = new StringBuilder();
            // Example: type 2, commit flag true and DSN " abc " give "1:2|1:1|3:abc|"; only the
            // DSN text is trimmed.
            AppendPart(builder, ((int)dsn.dbConnectionType).ToString());
            AppendPart(builder, dsn.bAddCommitAfterCommand ? "1" : "0");
            AppendPart(builder, dsn.dsn == null ? "" : dsn.dsn.Trim());
            return builder.ToString();
        }

        public void Dispose()
        {
            List<CommonDbConnection> toDispose = new List<CommonDbConnection>();

            lock (sync)
            {
                if (disposed)
                    return;

                disposed = true;

                // Connections are gathered under the lock and disposed after it is released, so a
                // slow or throwing Dispose cannot hold up other callers.
                foreach (KeyValuePair<string, ConnectionEntry> item in connections)
                {
                    if (item.Value.Connection != null)
                        toDispose.Add(item.Value.Connection);
                }

                connections.Clear();
                // The failure count is reset here, but the open-attempt count keeps its value.
                failedConnectionCount = 0;
            }

            for (int i = 0; i < toDispose.Count; i++)
            {
                try
                {
                    toDispose[i].Dispose();
                }
                catch
                {
                }
            }
        }

        private static void AppendPart(StringBuilder builder, string value)
        {
            string part = value ?? "";
            // The length prefix keeps parts from running together, so a DSN containing '|' or ':'
            // cannot produce the same key as a different set of parts.
            builder.Append(part.Length).Append(':').Append(part).Append('|');
        }

        private sealed class ConnectionEntry
        {
            internal CommonDbConnection Connection;
            internal Exception Error;
        }

        private sealed class DefaultConnectionFactory : IReportDbConnectionFactory
        {
            public CommonDbConnection Create(ConnectionString dsn)
            {
                // Builds the connection from the DSN's type, text and commit flag without opening
                // it; Open does that separately.
                return new CommonDbConnection(dsn.dbConnectionType, dsn.dsn, dsn.bAddCommitAfterCommand);
            }

            public void Open(CommonDbConnection connection)
            {
                connection.Open();
            }
        }
    }
}
