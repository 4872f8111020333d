/*
 * Extension methods read one named column of a DataRow as a nullable value, returning null for a
 * missing value or DBNull and converting anything else with the Convert class.
 */
namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    using System;
    using System.Data;
    using System.Reflection.Emit;

    public static class Ext
    {
        /// <summary>
        /// A column name the row does not have makes the indexer throw before any check, and a
        /// value Convert cannot handle throws instead of giving null.
        /// </summary>
        public static Nullable<int> GetInt(this DataRow dr, string columnName)
        {
            var value = dr[columnName];
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            return Convert.ToInt32(value);
        }
        
        public static Nullable<long> GetLong(this DataRow dr, string columnName)
        {
            var value = dr[columnName];
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            return Convert.ToInt64(value);
        }

        public static Nullable<bool> GetBoolean(this DataRow dr, string columnName)
        {
            var value = dr[columnName];
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            // Only exactly 1 reads as true: 0, 2 and -1 all give false.
            var longValue = Convert.ToInt64(value);
            return longValue == 1L;
        }

        public static string GetString(this DataRow dr, string columnName)
        {
            var value = dr[columnName];
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            return Convert.ToString(value);
        }

        public static Nullable<DateTime> GetDateTime(this DataRow dr, string columnName)
        {
            var value = dr[columnName];
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return Convert.ToDateTime(value);
        }

        public static Nullable<decimal> GetDecimal(this DataRow dr, string columnName)
        {
            var value = dr[columnName];
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return Convert.ToDecimal(value);
        }
    }
}
