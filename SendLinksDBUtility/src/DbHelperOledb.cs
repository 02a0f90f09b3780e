using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
namespace SendLinks.DBUtility
{
	/// <summary>
	/// Runs one command a call on its own OleDbConnection, closed again when the call ends.
	/// </summary>
	public static class DbHelperOledb
	{
		/// <summary>
		/// From appSettings key ConnectionString of the calling program; a caller may set it.
		/// </summary>
		public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

		private static T Run<T>(string SQLString, OleDbParameter[] cmdParms, Func<OleDbCommand, T> run)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
				{
					cmd.Parameters.AddRange(cmdParms);
					connection.Open();
					return run(cmd);
				}
			}
		}

		/// <summary>
		/// Returns the number of rows affected.
		/// </summary>
		public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
		{
			return Run(SQLString, cmdParms, cmd => cmd.ExecuteNonQuery());
		}

		public static int ExecuteScalar(string SQLString, params OleDbParameter[] cmdParms)
		{
			return Run(SQLString, cmdParms, cmd => Convert.ToInt32(cmd.ExecuteScalar()));
		}

		public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
		{
			DataSet ds = new DataSet();
			Run(SQLString, cmdParms, cmd => new OleDbDataAdapter(cmd).Fill(ds));
			return ds;
		}
	}
}
