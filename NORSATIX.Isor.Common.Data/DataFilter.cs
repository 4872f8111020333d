/*
 * Builds the text of a SQL WHERE clause and an ORDER BY list, along with paging settings, for a
 * caller to read back once done. Callers call the w_ methods in the order the condition should
 * read, and add w_AND, w_OR and brackets between terms themselves. Each method appends a
 * space-padded fragment to a shared builder. Values pass through GetStringParam, which quotes
 * strings, formats dates through the database wrapper and writes other values in invariant
 * culture. The Where and Order getters strip one leading connector or comma, so the first term
 * needs no special handling.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Data
{
    public class DataFilter
    {
        private DBLib_Wrapper dbLibWrapper;
        
        public DBLib_Wrapper DBLibWrapper
        {
            get { return this.dbLibWrapper; }
        }

        /// <summary>
        /// Tokens that MakeSafeString removes without regard to case; matching is by plain
        /// substring, so "selection" also loses "select".
        /// </summary>
        private static string[] badChars = new string[] { "select", "drop", ";", "--", "insert", "delete", "xp_", "'", "#", "/*", "0x", "0X" };

        StringBuilder whereBuilder;
        StringBuilder orderBuilder;

        private readonly string cOrderDelimiter = ",";
        private readonly string cWhereAnd = " AND ";
        private readonly string cWhereOr = " OR ";

        private int pageSize;
        public int PageSize
        {
            get { return pageSize; }
            // Zero is stored as int.MaxValue, meaning no page limit; negative values are stored as
            // given.
            set { pageSize = (value == 0 ? int.MaxValue : value); }
        }
        private int page;
        public int Page
        {
            get { return page; }
            set { page = value; }
        }
        /// <summary>
        /// A leading " AND " or " OR ", left by calling w_AND or w_OR before the first term, is
        /// dropped. Only an exact prefix is stripped, so " ( " followed by " AND " comes back
        /// unchanged.
        /// </summary>
        public string Where
        {
            get
            {
                string tmp = whereBuilder.ToString();
                if (tmp.Length > 0)
                {
                    if (tmp.StartsWith(cWhereAnd))
                    {
                        return tmp.Substring(cWhereAnd.Length);
                    }
                    else if (tmp.StartsWith(cWhereOr))
                    {
                        return tmp.Substring(cWhereOr.Length);
                    } else
                    {
                        return tmp;
                    }
                }
                else
                {
                    return tmp;
                }
            }
        }
        public string Order
        {
            get
            {
                string tmp = orderBuilder.ToString();
                if (tmp.Length > 0)
                {
                    // Every o_ASC and o_DESC entry begins with the delimiter, so ",A,B DESC"
                    // becomes "A,B DESC".
                    return tmp.Substring(cOrderDelimiter.Length);
                }
                else
                {
                    return tmp;
                }
            }
        }

        public DataFilter(DBLib_Wrapper dbLW)
        {
            this.dbLibWrapper = dbLW;
            whereBuilder = new StringBuilder();
            orderBuilder = new StringBuilder();
            page = 0;
            pageSize = int.MaxValue;
        }

        public string MakeSafeString(string param)
        {
            string tmp = param;
            string before;
            do
            {
                before = tmp;
                foreach (string tmpBadChar in badChars)
                {
                    tmp = Regex.Replace(tmp, Regex.Escape(tmpBadChar), "", RegexOptions.IgnoreCase);
                }
            } while (tmp != before);
            return tmp;
        }
        /// <summary>
        /// A string has its quotes doubled and is wrapped in quotes, so O'Neil becomes " 'O''Neil'
        /// ". Other values use invariant culture, so 1.5 is written "1.5" and not "1,5".
        /// </summary>
        private string GetStringParam(object param)
        {
            if (param is string)
                return string.Format(" '{0}' ", param.ToString().Replace("'", "''"));
            else if (param is DateTime)
                return DataHelper.GetDBDateTimeFormated(this.dbLibWrapper, (DateTime)param);
            else
                return string.Format(CultureInfo.InvariantCulture, " {0} ", param);
        }

        public void w_EXPRESSION(string expression)
        {
            // Any listed token is removed from the expression before it is appended, so an
            // expression that contains quotes or "--" loses them.
            whereBuilder.AppendFormat(" {0} ", MakeSafeString(expression));
        }
        public void w_OPEN_BRACKET()
        {
            whereBuilder.Append(" ( ");
        }
        public void w_CLOSE_BRACKET()
        {
            whereBuilder.Append(" ) ");
        }
        public void w_AND()
        {
            whereBuilder.Append(cWhereAnd);
        }
        public void w_OR()
        {
            whereBuilder.Append(cWhereOr);
        }
        /// <summary>
        /// String comparisons wrap both sides in UPPER, which makes them case-insensitive; other
        /// types compare directly. The column name is inserted as given.
        /// </summary>
        public void w_EQUAL(string column, object param)
        {
            if (param is string)
            {
                whereBuilder.AppendFormat(" UPPER({0}) = UPPER({1}) ", column, GetStringParam(param));
            }
            else
            {
                whereBuilder.AppendFormat(" {0} = {1} ", column, GetStringParam(param));
            }
        }
        public void w_NOT_EQUAL(string column, object param)
        {
            if (param is string)
            {
                whereBuilder.AppendFormat(" UPPER({0}) <> UPPER({1}) ", column, GetStringParam(param));
            }
            else
            {
                whereBuilder.AppendFormat(" {0} <> {1} ", column, GetStringParam(param));
            }
        }
        public void w_GREATER(string column, object param)
        {
            whereBuilder.AppendFormat(" {0} > {1} ", column, GetStringParam(param));
        }
        public void w_LESS(string column, object param)
        {
            whereBuilder.AppendFormat(" {0} < {1} ", column, GetStringParam(param));
        }
        public void w_GREATER_OR_EQUAL(string column, object param)
        {
            whereBuilder.AppendFormat(" {0} >= {1} ", column, GetStringParam(param));
        }
        public void w_LESS_OR_EQUAL(string column, object param)
        {
            whereBuilder.AppendFormat(" {0} <= {1} ", column, GetStringParam(param));
        }
        public void w_BETWEEN(string column, object param1, object param2)
        {
            whereBuilder.AppendFormat(" {0} BETWEEN {1} AND {2} ", column, GetStringParam(param1), GetStringParam(param2));
        }
        /// <summary>
        /// Reversed form that tests whether a value lies between two columns; the column names are
        /// inserted as given.
        /// </summary>
        public void w_BETWEEN(object param, string column1, string column2)
        {
            whereBuilder.AppendFormat(" {0} BETWEEN {1} AND {2} ", GetStringParam(param), column1, column2);
        }
        public void w_NOT_BETWEEN(string column, object param1, object param2)
        {
            whereBuilder.AppendFormat(" {0} NOT BETWEEN {1} AND {2} ", column, GetStringParam(param1), GetStringParam(param2));
        }
        public void w_LIKE(string column, string param)
        {
            // Doubles the quotes in param and puts it inside a literal; any % or _ wildcards are
            // up to the caller.
            whereBuilder.AppendFormat(" UPPER({0}) LIKE UPPER('{1}')", column, param.Replace("'", "''"));
        }
        public void w_LIKE_global(string column, string param)
        {
            // Wraps param in % on both sides, which gives a case-insensitive contains match.
            whereBuilder.AppendFormat(" UPPER({0}) LIKE UPPER('%{1}%')", column, param.Replace("'", "''"));
        }
        /// <summary>
        /// An empty list appends nothing. The list [1,2,3] gives " col IN ( 1 ,  2 ,  3 ) ", with
        /// the last item written outside the loop so that it has no trailing comma.
        /// </summary>
        public void w_IN<T>(string column, List<T> param)
        {
            if (!param.Any()) return;

            whereBuilder.AppendFormat(" {0} IN (", column);
            for (int i = 0; i < param.Count - 1; i++)
            {
                whereBuilder.AppendFormat("{0}, ", GetStringParam(param[i]));
            }
            whereBuilder.AppendFormat("{0}) ", GetStringParam(param[param.Count - 1]));
        }
        /// <summary>
        /// Overload resolution picks this method for a List&lt;object&gt;; its output matches the
        /// generic version.
        /// </summary>
        public void w_IN(string column, List<object> param)
        {
            if (!param.Any()) return;

            whereBuilder.AppendFormat(" {0} IN (", column);
            for (int i = 0; i < param.Count - 1; i++)
            {
                whereBuilder.AppendFormat("{0}, ", GetStringParam( param[i] ));
            }
            whereBuilder.AppendFormat("{0}) ", GetStringParam(param[param.Count - 1]));
        }
        /// <summary>
        /// param is appended verbatim as the body of the IN list, with no quoting and no token
        /// removal.
        /// </summary>
        public void w_IN_unsafe(string column, string param)
        {
            whereBuilder.AppendFormat(" {0} IN ({1})", column, param);
        }
        /// <summary>
        /// Casts param to string, so any other type throws InvalidCastException. The text then goes
        /// through MakeSafeString, which strips quotes, so quoted literals in the list lose their
        /// quotes.
        /// </summary>
        public void w_IN(string column, object param)
        {
            whereBuilder.AppendFormat(" {0} IN ({1})", column, this.MakeSafeString((string)param));
        }
        /// <summary>
        /// Works like w_IN for lists, but negated; an empty list appends nothing.
        /// </summary>
        public void w_NOT_IN(string column, List<object> param)
        {
            if (!param.Any()) return;

            whereBuilder.AppendFormat(" {0} NOT IN (", column);
            for (int i = 0; i < param.Count - 1; i++)
            {
                whereBuilder.AppendFormat("{0}, ", GetStringParam(param[i]));
            }
            whereBuilder.AppendFormat("{0}) ", GetStringParam(param[param.Count - 1]));
        }
        /// <summary>
        /// Like w_IN_unsafe, this appends param verbatim inside NOT IN.
        /// </summary>
        public void w_NOT_IN_unsafe(string column, string param)
        {
            whereBuilder.AppendFormat(" {0} NOT IN ({1})", column, param);
        }
        /// <summary>
        /// Casts param to string and applies token removal, as w_IN does.
        /// </summary>
        public void w_NOT_IN(string column, object param)
        {
            whereBuilder.AppendFormat(" {0} NOT IN ({1})", column, this.MakeSafeString((string)param));
        }
        /// <summary>
        /// Column names are inserted as given, with no processing.
        /// </summary>
        public void w_IS_NULL(string column)
        {
            whereBuilder.AppendFormat(" {0} IS NULL", column);
        }
        public void w_IS_NOT_NULL(string column)
        {
            whereBuilder.AppendFormat(" {0} IS NOT NULL", column);
        }


        /// <summary>
        /// Each entry begins with the delimiter, so entries can be appended in any number; the
        /// Order getter removes the first one.
        /// </summary>
        public void o_ASC(string column)
        {
            orderBuilder.AppendFormat("{0}{1}", cOrderDelimiter, column);
        }
        public void o_DESC(string column)
        {
            orderBuilder.AppendFormat("{0}{1} DESC", cOrderDelimiter, column);
        }
    }
}
