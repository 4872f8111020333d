/*
 * Turns Oracle-style SQL with @NAME parameters into NpgsqlCommands. Prepare masks literals and
 * comments, runs the DBLib's TranslateSql on the masked text, and then rewrites a BEGIN proc(...);
 * END; block into SELECT * FROM proc(inputs) or strips a trailing RETURNING ... INTO @X list. Bind
 * then renumbers the parameters to @p0, @p1 and so on, and Unmask restores the literals.
 * PrepareProcedure builds a named-argument function call instead. Callers create a command per
 * execution with CreateCommand and, after reading a row, call SetOutputs to copy its values into
 * the caller's output parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace cz.belletix.db
{
    /// <summary>
    /// SQL pripraveny k provedeni: prelozeny text, navazane vstupni parametry (@JMENO, bez ohledu na velikost pismen,
    /// opakovane pouziti jednoho jmena je jeden parametr) a vystupni parametry plnene z vraceneho radku.
    /// </summary>
    internal class PreparedSql
    {
        private string text;
        /// <summary>
        /// Renamed clones with Input direction, so the caller's ParameterCollection objects keep
        /// their names and directions.
        /// </summary>
        private readonly List<NpgsqlParameter> inputs = new List<NpgsqlParameter>();
        /// <summary>Vystupni parametry v poradi sloupcu vraceneho radku</summary>
        internal readonly List<DbParameter> Outputs = new List<DbParameter>();
        /// <summary>Vystupy se hledaji nejdriv podle jmena sloupce (ExecuteProcedure)</summary>
        private bool outputsByName;

        /// <summary>
        /// Group 1 is the procedure name. Group 2 is the argument text, which is greedy up to the
        /// last ')' before END.
        /// </summary>
        private static readonly Regex reBeginBlock = new Regex(@"^\s*BEGIN\s+([\w$#.]+)\s*\((.*)\)\s*;\s*END\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex reReturningInto = new Regex(@"(\bRETURNING\b.*?)\s+\bINTO\s+(@\w+(?:\s*,\s*@\w+)*)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex reParam = new Regex(@"(?<![\w@])@(\w+)");

        internal static PreparedSql Prepare(DBLib db, string sql, ParameterCollection pc)
        {
            List<string> literals;
            // Translation and Bind work on masked text, so a 'SYSDATE' or '@X' inside a string
            // literal or comment is left unchanged.
            string masked = SqlText.Mask(sql, out literals);
            masked = db.TranslateSql(masked);
            // TranslateSql returns null for statements to drop (OracleLib does this for ALTER
            // SESSION), and the caller receives null.
            if (masked == null)
                return null;

            PreparedSql prepared = new PreparedSql();
            Match m = reBeginBlock.Match(masked);
            if (m.Success)
            {
                // BEGIN balik.procedura(...); END;  ->  SELECT * FROM balik.procedura(vstupy), vystupy podle poradi
                List<string> args = SqlText.SplitArgs(m.Groups[2].Value);
                List<string> inArgs = new List<string>();
                foreach (string arg in args)
                {
                    // Output and InputOutput arguments are removed from the call and become result
                    // columns; everything else stays an input. For example, "BEGIN pkg.p(@A, @B);
                    // END;" with B as Output becomes "SELECT * FROM pkg.p(@A)" with Outputs [B].
                    DbParameter p = OutputParameter(pc, arg.Trim());
                    if (p != null)
                        prepared.Outputs.Add(p);
                    else
                        inArgs.Add(arg);
                }
                masked = "SELECT * FROM " + m.Groups[1].Value + "(" + string.Join(",", inArgs) + ")";
            }
            else
            {
                m = reReturningInto.Match(masked);
                if (m.Success)
                {
                    foreach (string name in m.Groups[2].Value.Split(','))
                    {
                        // Each name in the INTO list must exist in the collection, or an
                        // ArgumentException is thrown; the parameter's direction is not checked
                        // here.
                        DbParameter p = pc == null ? null : pc.Find(name.Trim().TrimStart('@'));
                        if (p == null)
                            throw new ArgumentException("Missing output parameter " + name.Trim());
                        prepared.Outputs.Add(p);
                    }
                    // "INSERT ... RETURNING ID INTO @ID" becomes "INSERT ... RETURNING ID", so the
                    // returned row feeds Outputs[0].
                    masked = masked.Substring(0, m.Index) + m.Groups[1].Value;
                }
            }

            prepared.Bind(masked, pc);
            prepared.text = SqlText.Unmask(prepared.text, literals);
            return prepared;
        }

        /// <summary>
        /// Volani funkce "BALIK.PROCEDURA" se vstupnimi parametry podle jmena
        /// </summary>
        internal static PreparedSql PrepareProcedure(DBLib db, string procName, ParameterCollection pc)
        {
            PreparedSql prepared = new PreparedSql();
            // The function's result columns are matched to outputs by parameter name before
            // SetOutputs falls back to position.
            prepared.outputsByName = true;
            List<string> args = new List<string>();
            if (pc != null)
            {
                foreach (DbParameter p in pc.Parameters)
                {
                    // Output, InputOutput and any other non-Input direction become outputs. Input
                    // and InputOutput parameters are also passed in named notation, for example
                    // "SELECT * FROM PKG.F(A => @A)".
                    if (p.Direction != ParameterDirection.Input)
                        prepared.Outputs.Add(p);
                    if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                        args.Add(p.ParameterName + " => @" + p.ParameterName);
                }
            }
            prepared.Bind("SELECT * FROM " + procName.Trim() + "(" + string.Join(", ", args) + ")", pc);
            return prepared;
        }

        private static DbParameter OutputParameter(ParameterCollection pc, string arg)
        {
            if (pc == null || !arg.StartsWith("@"))
                return null;
            DbParameter p = pc.Find(arg.Substring(1));
            // Input-only parameters return null here, so Prepare keeps them as ordinary call
            // arguments.
            if (p == null || (p.Direction != ParameterDirection.Output && p.Direction != ParameterDirection.InputOutput))
                return null;
            return p;
        }

        /// <summary>
        /// Nahradi @JMENO parametry @p0, @p1 ... (jedno jmeno = jeden parametr)
        /// </summary>
        private void Bind(string masked, ParameterCollection pc)
        {
            // This map is created per Bind call, so "@ID ... @id" binds both occurrences to @p0
            // and sends the value only once.
            Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            this.text = reParam.Replace(masked, match =>
            {
                string name = match.Groups[1].Value;
                string bound;
                if (names.TryGetValue(name, out bound))
                    return bound;
                DbParameter p = pc == null ? null : pc.Find(name);
                // Every parameter referenced in the text must have a value in the collection.
                if (p == null)
                    throw new ArgumentException("SQL parameter @" + name + " has no value in the ParameterCollection.");
                NpgsqlParameter copy = ((NpgsqlParameter)p).Clone();
                copy.ParameterName = "p" + this.inputs.Count;
                copy.Direction = ParameterDirection.Input;
                // An Output parameter referenced in the text with a null Value is sent as DBNull
                // instead of having no value.
                if (p.Direction == ParameterDirection.Output && copy.Value == null)
                    copy.Value = DBNull.Value;
                this.inputs.Add(copy);
                bound = "@" + copy.ParameterName;
                names[name] = bound;
                return bound;
            });
        }

        internal NpgsqlCommand CreateCommand(NpgsqlConnection conn, NpgsqlTransaction tx)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(this.text, conn, tx);
            // Each command gets its own clones, so one PreparedSql can create several commands
            // without sharing parameter objects.
            foreach (NpgsqlParameter p in this.inputs)
                cmd.Parameters.Add(p.Clone());
            return cmd;
        }

        /// <summary>
        /// Naplni vystupni parametry z aktualniho radku
        /// </summary>
        internal void SetOutputs(DbDataReader reader)
        {
            for (int i = 0; i < this.Outputs.Count; i++)
            {
                DbParameter p = this.Outputs[i];
                int col = -1;
                if (this.outputsByName)
                {
                    // When several columns share the parameter's name, the last one wins. If none
                    // matches, the output's position in Outputs is used as the column index.
                    for (int c = 0; c < reader.FieldCount; c++)
                        if (string.Equals(reader.GetName(c), p.ParameterName, StringComparison.OrdinalIgnoreCase))
                            col = c;
                }
                if (col < 0)
                    col = i;
                // If the row has fewer columns than that index, the parameter keeps its previous
                // Value.
                if (col < reader.FieldCount)
                    p.Value = reader.GetValue(col);
            }
        }
    }

    /// <summary>
    /// Pomucky pro text SQL: maskovani retezcu/identifikatoru v uvozovkach/komentaru a deleni argumentu
    /// </summary>
    internal static class SqlText
    {
        private const char MarkStart = '\u0001';
        private const char MarkEnd = '\u0002';

        /// <summary>
        /// Nahradi 'retezce', "identifikatory" a komentare znackami, aby je preklad nemenil
        /// </summary>
        internal static string Mask(string sql, out List<string> literals)
        {
            literals = new List<string>();
            StringBuilder sb = new StringBuilder(sql.Length);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int end = -1;
                // A doubled quote is an escape, so 'it''s' is one literal. An unterminated literal
                // runs to the end of the text.
                if (c == '\'' || c == '"')
                {
                    end = i + 1;
                    while (end < sql.Length)
                    {
                        if (sql[end] == c)
                        {
                            if (end + 1 < sql.Length && sql[end + 1] == c) { end += 2; continue; }
                            break;
                        }
                        end++;
                    }
                    end = Math.Min(end + 1, sql.Length);
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    // A line comment ends before the newline, so the newline stays in the SQL and
                    // still separates tokens.
                    end = sql.IndexOf('\n', i);
                    if (end < 0) end = sql.Length;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    // An unterminated block comment swallows the rest of the text.
                    end = end < 0 ? sql.Length : end + 2;
                }
                if (end < 0)
                {
                    sb.Append(c);
                    i++;
                    continue;
                }
                sb.Append(MarkStart).Append(literals.Count).Append(MarkEnd);
                literals.Add(sql.Substring(i, end - i));
                i = end;
            }
            return sb.ToString();
        }

        internal static string Unmask(string masked, List<string> literals)
        {
            // Each marker is replaced by its literal through its index in the list, which restores
            // the original text exactly.
            return Regex.Replace(masked, MarkStart + @"(\d+)" + MarkEnd, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// Index zaviraci zavorky k oteviraci na pozici open (-1 kdyz chybi)
        /// </summary>
        internal static int MatchParen(string s, int open)
        {
            // Depth counts every parenthesis from the open position onward. On masked text,
            // parentheses inside literals are hidden and do not count.
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            return -1;
        }

        /// <summary>
        /// Rozdeli seznam argumentu podle carek na nejvyssi urovni zavorek
        /// </summary>
        internal static List<string> SplitArgs(string s)
        {
            List<string> args = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == ',' && depth == 0)
                {
                    args.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            // Empty or whitespace-only input yields no arguments. Otherwise the pieces are
            // returned untrimmed; for example, "a, (b,c)" gives "a" and " (b,c)", and "a,,b" keeps
            // an empty middle argument.
            if (s.Trim().Length > 0 || args.Count > 0)
                args.Add(s.Substring(start));
            return args;
        }
    }
}
