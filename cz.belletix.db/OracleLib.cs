using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace cz.belletix.db
{
    /// <summary>
    /// DBLib pro SQL psane pro Oracle; bezi na PostgreSQL a preklada idiomy, ktere dotazy portalu pouzivaji:
    /// <list type="bullet">
    /// <item>ALTER SESSION ... : neprovadi se</item>
    /// <item>SEQ.NEXTVAL / SEQ.CURRVAL : nextval('SEQ') / currval('SEQ')</item>
    /// <item>SYSDATE : date_trunc('second', LOCALTIMESTAMP) (SYSDATE +/- cislo = dny, operator v db/00_core.sql)</item>
    /// <item>1/86400 (deleni celych cisel) : 1::numeric/86400, jako v Oracle necele</item>
    /// <item>NVL( : COALESCE(;  DECODE(...) : CASE WHEN ... IS NOT DISTINCT FROM ... END</item>
    /// <item>TO_DATE( / TO_CHAR( : ora_to_date( / ora_to_char( (funkce v db/00_core.sql, RRRR = YYYY)</item>
    /// <item>WHERE|AND ROWNUM &lt;= N na konci dotazu : LIMIT N; jinde ROWNUM : row_number() over ()</item>
    /// <item>poddotaz ve FROM bez aliasu dostane alias (PostgreSQL 15 ho vyzaduje)</item>
    /// <item>tabulka LIMIT (v PostgreSQL rezervovane slovo) za FROM/JOIN/INTO/UPDATE : "LIMIT"</item>
    /// <item>START WITH a CONNECT BY PRIOR x.A = x.B nad jednou tabulkou : WITH RECURSIVE</item>
    /// <item>RETURNING ... INTO @X a BEGIN balik.proc(...); END; resi DBLib (vystupni parametry)</item>
    /// </list>
    /// FROM DUAL, TRUNC(datum), REPLACE(s, co) a NVL jako funkce jsou objekty v db/00_core.sql.
    /// </summary>
    public class OracleLib : DBLib
    {
        public OracleLib(string initCommand, string connectionString)
            : base(initCommand, connectionString)
        {
        }

        protected override string NewIdSql(string tableNamePure)
        {
            return "ID_GEN('" + tableNamePure + "')";
        }

        private const RegexOptions RO = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private static readonly Regex reAlterSession = new Regex(@"^\s*ALTER\s+SESSION\b", RO);
        private static readonly Regex reSeq = new Regex(@"(?<![\w$#.])((?:[A-Za-z_][\w$#]*\.)?[A-Za-z_][\w$#]*)\.(NEXTVAL|CURRVAL)\b", RO);
        private static readonly Regex reSysdate = new Regex(@"(?<![\w$#.])SYSDATE\b", RO);
        private static readonly Regex reNvl = new Regex(@"(?<![\w$#.])NVL\s*\(", RO);
        private static readonly Regex reToDate = new Regex(@"(?<![\w$#.])TO_DATE\s*\(", RO);
        private static readonly Regex reToChar = new Regex(@"(?<![\w$#.])TO_CHAR\s*\(", RO);
        private static readonly Regex reDecode = new Regex(@"(?<![\w$#.])DECODE\s*\(", RO | RegexOptions.RightToLeft);
        private static readonly Regex reIntDivision = new Regex(@"(?<![\w.'/:])(\d+)\s*/\s*(\d+)(?![\w./])", RO);
        private static readonly Regex reRownumLimit = new Regex(@"\s(WHERE|AND)\s+ROWNUM\s*(<=|<|=)\s*(\d+)\s*;?\s*$", RO);
        private static readonly Regex reRownum = new Regex(@"(?<![\w$#.])ROWNUM\b", RO);
        private static readonly Regex reLimitTable = new Regex(@"\b(FROM|JOIN|INTO|UPDATE)(\s+)LIMIT\b(?!\s*\d)", RO);
        private static readonly Regex reFromSubquery = new Regex(@"\bFROM\s*\(", RO);
        private static readonly Regex reAfterSubquery = new Regex(@"^\s*($|\)|;|,|(WHERE|ORDER|GROUP|UNION|INTERSECT|MINUS|EXCEPT|HAVING|LIMIT|JOIN|INNER|LEFT|RIGHT|FULL|CROSS|START|CONNECT|FOR)\b)", RO);
        private static readonly Regex reConnectBy = new Regex(
            @"^(?<pre>.*?\bFROM\s+)(?<tab>[\w$#""]+)\s+(?<al>\w+)(?<joins>.*?)\s+START\s+WITH\s+(?<start>.*?)\s+CONNECT\s+BY\s+PRIOR\s+(?<a1>\w+)\.(?<c1>\w+)\s*=\s*(?<a2>\w+)\.(?<c2>\w+)(?<post>.*)$",
            RO | RegexOptions.Singleline);

        protected internal override string TranslateSql(string sql)
        {
            if (reAlterSession.IsMatch(sql))
                return null;
            sql = reSeq.Replace(sql, m => m.Groups[2].Value.ToLowerInvariant() + "('" + m.Groups[1].Value + "')");
            sql = reSysdate.Replace(sql, "date_trunc('second', LOCALTIMESTAMP)");
            sql = reNvl.Replace(sql, "COALESCE(");
            sql = reToDate.Replace(sql, "ora_to_date(");
            sql = reToChar.Replace(sql, "ora_to_char(");
            sql = TranslateDecode(sql);
            sql = reIntDivision.Replace(sql, "$1::numeric/$2");
            Match m2 = reRownumLimit.Match(sql);
            if (m2.Success)
            {
                long n = long.Parse(m2.Groups[3].Value);
                if (m2.Groups[2].Value == "<") n--;
                sql = sql.Substring(0, m2.Index) + " LIMIT " + n;
            }
            sql = reRownum.Replace(sql, "row_number() over ()");
            sql = reLimitTable.Replace(sql, "$1$2\"LIMIT\"");
            sql = TranslateConnectBy(sql);
            sql = AliasSubqueries(sql);
            return sql;
        }

        /// <summary>
        /// DECODE(e, s1, r1, ..., [d]) : (CASE WHEN e IS NOT DISTINCT FROM s1 THEN r1 ... ELSE d END), od posledniho (vnitrniho)
        /// </summary>
        private static string TranslateDecode(string sql)
        {
            Match m;
            while ((m = reDecode.Match(sql)).Success)
            {
                int open = m.Index + m.Length - 1;
                int close = SqlText.MatchParen(sql, open);
                if (close < 0)
                    break;
                List<string> args = SqlText.SplitArgs(sql.Substring(open + 1, close - open - 1));
                StringBuilder sb = new StringBuilder("(CASE");
                int i = 1;
                for (; i + 1 < args.Count; i += 2)
                    sb.AppendFormat(" WHEN ({0}) IS NOT DISTINCT FROM ({1}) THEN {2}", args[0], args[i], args[i + 1]);
                if (i < args.Count)
                    sb.AppendFormat(" ELSE {0}", args[i]);
                sb.Append(" END)");
                sql = sql.Substring(0, m.Index) + sb + sql.Substring(close + 1);
            }
            return sql;
        }

        /// <summary>
        /// ... FROM T a [joiny] START WITH podminka CONNECT BY PRIOR a.X = a.Y ...
        ///  : WITH RECURSIVE nad T (koren podle podminky, potomci s Y = X rodice), pak puvodni dotaz nad ni
        /// </summary>
        private static string TranslateConnectBy(string sql)
        {
            Match m = reConnectBy.Match(sql);
            if (!m.Success)
                return sql;
            string tab = m.Groups["tab"].Value, al = m.Groups["al"].Value;
            string prior = m.Groups["c1"].Value, child = m.Groups["c2"].Value;
            if (!string.Equals(m.Groups["a1"].Value, al, StringComparison.OrdinalIgnoreCase))
            {
                prior = m.Groups["c2"].Value;
                child = m.Groups["c1"].Value;
            }
            string start = m.Groups["start"].Value;
            string cte = "WITH RECURSIVE cb_tree AS (SELECT " + al + ".* FROM " + tab + " " + al + " WHERE " + start
                + " UNION ALL SELECT " + al + ".* FROM " + tab + " " + al + " JOIN cb_tree cb_p ON " + al + "." + child + " = cb_p." + prior + ") ";
            return cte + m.Groups["pre"].Value + "cb_tree " + al + m.Groups["joins"].Value + m.Groups["post"].Value;
        }

        /// <summary>
        /// FROM (poddotaz) bez aliasu : FROM (poddotaz) sq_N
        /// </summary>
        private static string AliasSubqueries(string sql)
        {
            int n = 0;
            int pos = 0;
            Match m;
            while ((m = reFromSubquery.Match(sql, pos)).Success)
            {
                int open = m.Index + m.Length - 1;
                int close = SqlText.MatchParen(sql, open);
                if (close < 0)
                    break;
                string rest = sql.Substring(close + 1);
                if (reAfterSubquery.IsMatch(rest))
                    sql = sql.Substring(0, close + 1) + " sq_" + (n++) + sql.Substring(close + 1);
                pos = open + 1;
            }
            return sql;
        }
    }

    /// <summary>
    /// OracleLib, ktera bere nova ID zaznamu ze sekvence TABULKA_SEQ
    /// </summary>
    public class OracleLibSeq : OracleLib
    {
        public OracleLibSeq(string initCommand, string connectionString)
            : base(initCommand, connectionString)
        {
        }

        protected override string NewIdSql(string tableNamePure)
        {
            return "nextval('" + tableNamePure + "_SEQ')";
        }
    }

    /// <summary>
    /// DBLib pro SQL psane pro MS SQL; SQL se posila beze zmeny
    /// </summary>
    public class SQLLib : DBLib
    {
        public SQLLib(string initCommand, string connectionString)
            : base(initCommand, connectionString)
        {
        }
    }
}
