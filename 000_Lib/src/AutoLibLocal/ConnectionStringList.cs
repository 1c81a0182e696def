using System;
using System.Collections;
using System.IO;
using System.Text;
using AutoLib;

namespace AutoLibLocal
{
	/// <summary>
	/// The data sources (DSN) of the work project, from Config\DsnList.txt: one line a source,
	/// "name,connection type,commit after each command (1 = yes)".
	/// </summary>
	public class ConnectionStringList
	{
		ArrayList list = new ArrayList();

		public int Count { get { return list.Count; } }

		public ConnectionString this[int index] { get { return (ConnectionString)list[index]; } }

		public bool ConnectionStringLoad()
		{
			list.Clear();
			string fileName = Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "Config"), "DsnList.txt");
			if (File.Exists(fileName) == false) return false;

			NetTools.CommaBlockString cRet = new NetTools.CommaBlockString();
			foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
			{
				if (line.Trim().Length == 0) continue;
				ConnectionString cs = new ConnectionString();
				int type = 0, commit = 0;
				cRet.Set(line);
				cRet.GetString(ref cs.dsn);
				cRet.GetInt(ref type);
				cRet.GetInt(ref commit);
				cs.dsn = cs.dsn.Trim();
				cs.dbConnectionType = (DbConnectionType)type;
				cs.bAddCommitAfterCommand = (commit == 1);
				list.Add(cs);
			}
			return true;
		}

		/// <summary>The source of that name, or null.</summary>
		public ConnectionString Find(string name)
		{
			foreach (ConnectionString cs in list)
			{
				if (String.Compare(cs.dsn, name, true) == 0) return cs;
			}
			return null;
		}
	}
}
