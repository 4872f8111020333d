// Stand-in for the outside servers' own databases: tables SD_*, SG_*, FS_*, ED_* in the portal's PostgreSQL database.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;

namespace ServicesStandIn
{
	internal static class Db
	{
		private static string ConnectionString
		{
			get { return ConfigurationManager.ConnectionStrings["StandIn"].ConnectionString; }
		}

		/// <summary>Rows of the query; parameters are given as name, value, name, value ...</summary>
		public static DataTable Query(string sql, params object[] pars)
		{
			using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
			using (NpgsqlCommand cmd = Command(conn, sql, pars))
			{
				conn.Open();
				DataTable dt = new DataTable();
				using (NpgsqlDataReader r = cmd.ExecuteReader()) dt.Load(r);
				return dt;
			}
		}

		public static object Scalar(string sql, params object[] pars)
		{
			using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
			using (NpgsqlCommand cmd = Command(conn, sql, pars))
			{
				conn.Open();
				return cmd.ExecuteScalar();
			}
		}

		private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] pars)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
			for (int i = 0; i < pars.Length; i += 2)
				cmd.Parameters.AddWithValue((string)pars[i], pars[i + 1] ?? DBNull.Value);
			return cmd;
		}

		public static string Str(DataRow r, string col)
		{
			return r[col] == DBNull.Value ? null : Convert.ToString(r[col]);
		}
	}
}
