using System;
using System.Configuration;
using Npgsql;

namespace Services.Tests
{
	/// <summary>Test data written straight into the database (the stand-in servers' tables, codebooks).</summary>
	internal static class Sql
	{
		// Read on first use, before a test sets HttpContext.Current (Mono then reads web configuration instead).
		private static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["DB"].ConnectionString;

		public static object Scalar(string sql, params object[] pars)
		{
			using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
			using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
			{
				for (int i = 0; i < pars.Length; i += 2)
					cmd.Parameters.AddWithValue((string)pars[i], pars[i + 1] ?? DBNull.Value);
				conn.Open();
				return cmd.ExecuteScalar();
			}
		}

		public static long Long(string sql, params object[] pars)
		{
			return Convert.ToInt64(Scalar(sql, pars));
		}

		/// <summary>A text no earlier test run used (names, codes, ICs).</summary>
		public static string Unique(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
		}
	}
}
