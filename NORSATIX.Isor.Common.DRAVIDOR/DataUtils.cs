/*
 * Static helpers that turn loosely typed database values into .NET types and assemble SQL text.
 * The converters return null, a default or DateTime.MinValue instead of throwing. The SQL helpers
 * build sequence queries, row-count limits, parameterised equality or IN conditions, and
 * comma-separated lists.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using log4net;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    class DataUtils
    {
        public static decimal? GetDecimal(object value)
        {
            try
            {
                // Null, DBNull and any value Convert.ToDecimal rejects all give null.
                if (value != null && value != DBNull.Value)
                    return Convert.ToDecimal(value);
            }
            catch (Exception) { }
            return null;
        }
        public static long? GetLong(object value)
        {
            try
            {
                if (value != null && value != DBNull.Value)
                    return Convert.ToInt64(value.ToString());
            }
            catch (Exception) { }
            // The second attempt keeps only the text before the first comma. "12,5" fails the
            // first parse but yields 12 here, while "12.5" fails both and gives null.
            try
            {
                if (value != null && value != DBNull.Value)
                    return Convert.ToInt64(value.ToString().Split(',')[0]);
            }
            catch (Exception) { }
            return null;
        }
        public static DateTime? GetDate(object value)
        {
            try
            {
                if (value != null && value != DBNull.Value)
                    return Convert.ToDateTime(value);
            }
            catch (Exception) { }
            return null;
        }

        public static int GetIdSequence(cz.belletix.db.DBLib DB, string sequence)
        {
            // The name must be an identifier, optionally with one schema prefix, because it is
            // concatenated into the SQL rather than bound as a parameter.
            if (sequence == null || !Regex.IsMatch(sequence, @"^[A-Za-z_][A-Za-z0-9_$#]*(\.[A-Za-z_][A-Za-z0-9_$#]*)?$"))
                throw new ArgumentException("Invalid sequence name", "sequence");

            cz.belletix.db.ParameterCollection pc = new cz.belletix.db.ParameterCollection(DB);
            string sql = "select " + sequence + ".nextval from dual";

            return (int)DB.GetLongResult(sql, pc);
        }

        public static string GetSqlMaxCount(string sql, int MaxCount)
        {
            if (MaxCount > 0)
            {
                // MaxCount 50 yields "select * from (<sql>) where rownum <= 50"; a zero or
                // negative count returns sql unchanged.
                return "select * from (" + sql + ") where rownum <= " + MaxCount;
            }
            else
            {
                return sql;
            }
        }
        public static DateTime ToDateTime(object date)
        {
            try
            {
                return Convert.ToDateTime(date);
            }
            catch
            {
                // An unconvertible value, such as DBNull or an unparsable string, gives
                // DateTime.MinValue rather than an exception.
                return DateTime.MinValue;
            }
        }
        public static int ToInt(object obj, int def)
        {
            try
            {
                // def is returned only when conversion throws; a null obj converts to 0, not def.
                return Convert.ToInt32(obj);
            }
            catch
            {
                return def;
            }
        }
        public static string ToSqlCondition(object obj, string name, ref cz.belletix.db.ParameterCollection pc)
        {
            if (obj == null)
                return "";
            // One parameter per array element is added to pc, named name plus its index. With name
            // "st" and {"A","B"} the result is " in (@st0,@st1)", and a single element gives " =
            // @st0". Null and empty arrays add nothing and return "", and any other type throws.
            if (obj is string[])
            {
                string[] val = (string[])obj;
                if (val.Length == 0)
                    return "";

                for (int i = 0; i < val.Length; i++)
                {
                    pc.AddString(name + i, val[i]);
                }

                if (val.Length == 1)
                {
                    return " = @" + name + "0";
                }
                else
                {

                    string sqlOut = " in (";
                    for (int i = 0; i < val.Length; i++)
                    {
                        if (i > 0)
                            sqlOut += ",";
                        sqlOut += "@" + name + i;
                    }
                    sqlOut += ")";
                    return sqlOut;
                }
            }
            throw new Exception("Typ " + obj.GetType().Name + " není doposud podporován");
        }

        public static string ConcatenateIDs(List<int> ids)
        {
            return string.Join(",", ids.ConvertAll<string>(delegate(int s) { return s.ToString(); }));
        }

        public static string ConcatenateStrings(List<string> strings)
        {
            // Each string is wrapped in single quotes with inner quotes doubled, so it's becomes
            // 'it''s'. A null element becomes '', and an empty list gives an empty string.
            return string.Join(",", strings.ConvertAll<string>(delegate(string s) { return string.Format("'{0}'", s == null ? null : s.Replace("'", "''")); }));
        }
    }
}
