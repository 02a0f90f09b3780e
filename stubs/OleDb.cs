// Stand-in for the System.Data.OleDb provider and the Access (Jet) engine behind it, neither of which
// runs off Windows: only the members that SendLinks calls, handing the work on to SQLite through
// Microsoft.Data.Sqlite. The connection opens the file that Data Source names (|DataDirectory| being the
// program's folder); Access's "select top N" runs as SQLite's "limit N" at the end of that same select.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Integer,
		VarChar
	}

	public class OleDbParameter
	{
		internal readonly string name;
		public object Value;

		public OleDbParameter(string name, OleDbType dataType, int size)
		{
			this.name = name;
		}
	}

	public class OleDbConnection : IDisposable
	{
		internal readonly SqliteConnection connection;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = ((string)builder["Data Source"]).Replace("|DataDirectory|", AppContext.BaseDirectory) }.ToString());
		}

		public void Open()
		{
			connection.Open();
		}

		public void Dispose()
		{
			connection.Dispose();
		}
	}

	public class OleDbCommand : IDisposable
	{
		private static readonly Regex top = new Regex(@"select\s+top\s+(\d+)", RegexOptions.IgnoreCase);
		private readonly SqliteCommand command;
		public readonly List<OleDbParameter> Parameters = new List<OleDbParameter>();

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			Match m;
			while ((m = top.Match(cmdText)).Success)
			{
				int end = m.Index + m.Length;
				for (int depth = 0; end < cmdText.Length && (depth > 0 || cmdText[end] != ')'); end++)
				{
					depth += cmdText[end] == '(' ? 1 : cmdText[end] == ')' ? -1 : 0;
				}
				cmdText = cmdText.Substring(0, m.Index) + "select" + cmdText.Substring(m.Index + m.Length, end - m.Index - m.Length)
					+ " limit " + m.Groups[1].Value + cmdText.Substring(end);
			}
			command = connection.connection.CreateCommand();
			command.CommandText = cmdText;
		}

		internal SqliteCommand Bound()
		{
			foreach (OleDbParameter parameter in Parameters)
			{
				command.Parameters.AddWithValue(parameter.name, parameter.Value);
			}
			return command;
		}

		public int ExecuteNonQuery()
		{
			return Bound().ExecuteNonQuery();
		}

		public object ExecuteScalar()
		{
			return Bound().ExecuteScalar();
		}

		public void Dispose()
		{
			command.Dispose();
		}
	}

	public class OleDbDataAdapter
	{
		private readonly OleDbCommand selectCommand;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.selectCommand = selectCommand;
		}

		/// <summary>
		/// Puts the rows of the select into a new table of the DataSet.
		/// </summary>
		public int Fill(DataSet dataSet)
		{
			DataTable table = dataSet.Tables.Add();
			using (SqliteDataReader reader = selectCommand.Bound().ExecuteReader())
			{
				table.Load(reader);
			}
			return table.Rows.Count;
		}
	}
}
