/*
 * Supplies a SQL validity condition template and DataRow readers that convert a named column to
 * string, long, DateTime or bool. GetString turns a database null into an empty string, and the N
 * variants turn it into null.
 */
using System;
using System.Data;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Lists
{
  public static class Extensions
  {
    public static string ValidityString
    {
      // The # marks where a table alias belongs, and this getter returns the text unchanged.
      get { return "sysdate between #.VALIDFROM and #.VALIDTO "; }
    }

		public static string GetString(this DataRow dr, string name)
		{
			if (dr[name] == DBNull.Value) return String.Empty;
			else return Convert.ToString(dr[name]);
		}
		/// <summary>
		/// There is no null check, so a DBNull column makes Convert.ToInt64 throw
		/// InvalidCastException; GetLongN handles nullable columns.
		/// </summary>
		public static long GetLong(this DataRow dr, string name)
		{
			return Convert.ToInt64(dr[name]);
		}
		public static long? GetLongN(this DataRow dr, string name)
		{
			if (dr[name] == DBNull.Value) return null;
			else return Convert.ToInt64(dr[name]);
		}
		public static DateTime GetDate(this DataRow dr, string name)
		{
			return Convert.ToDateTime(dr[name]);
		}
		public static DateTime? GetDateN(this DataRow dr, string name)
		{
			if (dr[name] == DBNull.Value) return null;
			else return Convert.ToDateTime(dr[name]);
		}
		public static bool GetBoolean(this DataRow dr, string name)
		{
			return Convert.ToBoolean(dr[name]);
		}
		public static bool? GetBooleanN(this DataRow dr, string name)
		{
			if (dr[name] == DBNull.Value) return null;
			else return Convert.ToBoolean(dr[name]);
		}
	}
}
