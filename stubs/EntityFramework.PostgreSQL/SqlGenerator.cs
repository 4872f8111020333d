// Stands in for an EF4 (System.Data.Entity) store provider for PostgreSQL: SQL for EF4 command trees.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EntityFramework.PostgreSQL
{
    /// <summary>
    /// Turns a command tree into PostgreSQL. Every relational node becomes one SELECT whose columns
    /// are named "c1".."cn"; Columns keeps the path of each column in the node's row type
    /// (e.g. "Extent1.IdHeader") so property expressions resolve to alias."cN".
    /// </summary>
    internal sealed class SqlGenerator
    {
        private sealed class Frag
        {
            public string Sql;
            public bool IsTable;
            public List<KeyValuePair<string, string>> Columns = new List<KeyValuePair<string, string>>();
        }

        private sealed class Scope
        {
            public string Alias;
            public Frag Frag;
        }

        private readonly Dictionary<string, Scope> vars = new Dictionary<string, Scope>();
        private int aliasCount;
        private bool dml;

        /// <summary>Constants of insert/update/delete trees, sent as parameters.</summary>
        public readonly List<KeyValuePair<string, object>> Values = new List<KeyValuePair<string, object>>();

        public string Generate(DbCommandTree tree, out CommandType commandType)
        {
            commandType = CommandType.Text;
            if (tree is DbQueryCommandTree)
            {
                var frag = Relation(((DbQueryCommandTree)tree).Query);
                return frag.IsTable ? "SELECT * FROM " + frag.Sql : frag.Sql;
            }
            if (tree is DbFunctionCommandTree)
            {
                var function = ((DbFunctionCommandTree)tree).EdmFunction;
                commandType = CommandType.StoredProcedure;
                var schema = Meta(function, "Schema");
                var name = Meta(function, "StoreFunctionNameAttribute") ?? function.Name;
                return schema == null ? name : schema + "." + name;
            }
            dml = true;
            var modification = (DbModificationCommandTree)tree;
            var scan = (DbScanExpression)modification.Target.Expression;
            var table = TableName(scan.Target);
            vars[modification.Target.VariableName] = new Scope();
            var sql = new StringBuilder();
            if (tree is DbInsertCommandTree)
            {
                var insert = (DbInsertCommandTree)tree;
                sql.Append("INSERT INTO ").Append(table);
                if (insert.SetClauses.Count == 0)
                    sql.Append(" DEFAULT VALUES");
                else
                    sql.Append(" (").Append(string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))))
                       .Append(") VALUES (").Append(string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Scalar(c.Value)))).Append(")");
                Returning(sql, insert.Returning);
            }
            else if (tree is DbUpdateCommandTree)
            {
                var update = (DbUpdateCommandTree)tree;
                sql.Append("UPDATE ").Append(table).Append(" SET ");
                if (update.SetClauses.Count == 0)
                {
                    // nothing to set (a concurrency check only): touch the key so the row count tells
                    var key = Quote(scan.Target.ElementType.KeyMembers[0].Name);
                    sql.Append(key).Append(" = ").Append(key);
                }
                else
                    sql.Append(string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Scalar(c.Value))));
                sql.Append(" WHERE ").Append(Scalar(update.Predicate));
                Returning(sql, update.Returning);
            }
            else
            {
                var delete = (DbDeleteCommandTree)tree;
                sql.Append("DELETE FROM ").Append(table).Append(" WHERE ").Append(Scalar(delete.Predicate));
            }
            return sql.ToString();
        }

        private void Returning(StringBuilder sql, DbExpression returning)
        {
            if (returning == null)
                return;
            var row = (DbNewInstanceExpression)returning;
            sql.Append(" RETURNING ").Append(string.Join(", ", row.Arguments.Select(a => Quote(((DbPropertyExpression)a).Property.Name))));
        }

        #region Relational nodes

        private Frag Relation(DbExpression e)
        {
            if (e is DbScanExpression)
            {
                var set = ((DbScanExpression)e).Target;
                var frag = new Frag { Sql = TableName(set), IsTable = true };
                foreach (var p in set.ElementType.Members.OfType<EdmProperty>())
                    frag.Columns.Add(new KeyValuePair<string, string>(p.Name, p.Name));
                return frag;
            }
            if (e is DbFilterExpression)
            {
                var f = (DbFilterExpression)e;
                var input = Relation(f.Input.Expression);
                var alias = Bind(f.Input.VariableName, input);
                return new Frag { Sql = "SELECT * FROM " + From(input, alias) + " WHERE " + Scalar(f.Predicate), Columns = input.Columns };
            }
            if (e is DbProjectExpression)
            {
                var p = (DbProjectExpression)e;
                string order = null;
                DbExpression source = p.Input.Expression;
                Frag input;
                string alias;
                if (source is DbSortExpression)
                {
                    // the ordering goes on the projecting SELECT itself, so it is kept
                    var s = (DbSortExpression)source;
                    input = Relation(s.Input.Expression);
                    alias = Bind(s.Input.VariableName, input);
                    order = OrderBy(s.SortOrder);
                    vars[p.Input.VariableName] = vars[s.Input.VariableName];
                }
                else
                {
                    input = Relation(source);
                    alias = Bind(p.Input.VariableName, input);
                }
                var columns = Expand(p.Projection, "");
                return Select(columns, " FROM " + From(input, alias) + order);
            }
            if (e is DbSortExpression)
            {
                var s = (DbSortExpression)e;
                var input = Relation(s.Input.Expression);
                var alias = Bind(s.Input.VariableName, input);
                return new Frag { Sql = "SELECT * FROM " + From(input, alias) + OrderBy(s.SortOrder), Columns = input.Columns };
            }
            if (e is DbSkipExpression)
            {
                var k = (DbSkipExpression)e;
                var input = Relation(k.Input.Expression);
                var alias = Bind(k.Input.VariableName, input);
                return new Frag { Sql = "SELECT * FROM " + From(input, alias) + OrderBy(k.SortOrder) + " OFFSET " + Scalar(k.Count), Columns = input.Columns };
            }
            if (e is DbLimitExpression)
            {
                // WithTies on the limit is never read, so the LIMIT always cuts at exactly the
                // count, whereas the SQL Server provider of Entity Framework writes TOP n WITH
                // TIES when it is set.
                var l = (DbLimitExpression)e;
                if (l.Argument is DbSkipExpression || l.Argument is DbSortExpression)
                {
                    var inner = Relation(l.Argument);
                    return new Frag { Sql = inner.Sql + " LIMIT " + Scalar(l.Limit), Columns = inner.Columns };
                }
                var input = Relation(l.Argument);
                return new Frag { Sql = "SELECT * FROM " + From(input, NewAlias()) + " LIMIT " + Scalar(l.Limit), Columns = input.Columns };
            }
            if (e is DbJoinExpression)
            {
                var j = (DbJoinExpression)e;
                var left = Relation(j.Left.Expression);
                var leftAlias = Bind(j.Left.VariableName, left);
                var right = Relation(j.Right.Expression);
                var rightAlias = Bind(j.Right.VariableName, right);
                var kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                var columns = Prefixed(j.Left.VariableName, leftAlias, left).Concat(Prefixed(j.Right.VariableName, rightAlias, right)).ToList();
                return Select(columns, " FROM " + From(left, leftAlias) + kind + From(right, rightAlias) + " ON " + Scalar(j.JoinCondition));
            }
            if (e is DbCrossJoinExpression)
            {
                var columns = new List<KeyValuePair<string, string>>();
                var from = new List<string>();
                foreach (var b in ((DbCrossJoinExpression)e).Inputs)
                {
                    var input = Relation(b.Expression);
                    var alias = Bind(b.VariableName, input);
                    columns.AddRange(Prefixed(b.VariableName, alias, input));
                    from.Add(From(input, alias));
                }
                return Select(columns, " FROM " + string.Join(" CROSS JOIN ", from));
            }
            if (e is DbApplyExpression)
            {
                var a = (DbApplyExpression)e;
                var input = Relation(a.Input.Expression);
                var inputAlias = Bind(a.Input.VariableName, input);
                var apply = Relation(a.Apply.Expression);
                var applyAlias = Bind(a.Apply.VariableName, apply);
                var columns = Prefixed(a.Input.VariableName, inputAlias, input).Concat(Prefixed(a.Apply.VariableName, applyAlias, apply)).ToList();
                var join = e.ExpressionKind == DbExpressionKind.CrossApply
                    ? " CROSS JOIN LATERAL " + From(apply, applyAlias)
                    : " LEFT JOIN LATERAL " + From(apply, applyAlias) + " ON TRUE";
                return Select(columns, " FROM " + From(input, inputAlias) + join);
            }
            if (e is DbGroupByExpression)
            {
                var g = (DbGroupByExpression)e;
                var input = Relation(g.Input.Expression);
                var alias = Bind(g.Input.VariableName, input);
                vars[g.Input.GroupVariableName] = vars[g.Input.VariableName];
                var row = (RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType;
                var columns = new List<KeyValuePair<string, string>>();
                var keys = g.Keys.Select(Scalar).ToList();
                for (int i = 0; i < keys.Count; i++)
                    columns.Add(new KeyValuePair<string, string>(row.Properties[i].Name, keys[i]));
                for (int i = 0; i < g.Aggregates.Count; i++)
                    columns.Add(new KeyValuePair<string, string>(row.Properties[keys.Count + i].Name, Aggregate((DbFunctionAggregate)g.Aggregates[i])));
                return Select(columns, " FROM " + From(input, alias) + (keys.Count > 0 ? " GROUP BY " + string.Join(", ", keys) : ""));
            }
            if (e is DbDistinctExpression)
            {
                var input = Relation(((DbDistinctExpression)e).Argument);
                return new Frag { Sql = "SELECT DISTINCT * FROM " + From(input, NewAlias()), Columns = input.Columns };
            }
            if (e is DbUnionAllExpression || e is DbIntersectExpression || e is DbExceptExpression)
            {
                var b = (DbBinaryExpression)e;
                var left = Relation(b.Left);
                var right = Relation(b.Right);
                var leftAlias = NewAlias();
                var rightAlias = NewAlias();
                var op = e is DbUnionAllExpression ? " UNION ALL " : e is DbIntersectExpression ? " INTERSECT " : " EXCEPT ";
                var frag = Select(left.Columns.Select(c => new KeyValuePair<string, string>(c.Key, leftAlias + "." + Quote(c.Value))).ToList(), " FROM " + From(left, leftAlias));
                // the sides match by position (their member names may differ)
                frag.Sql += op + "SELECT " + string.Join(", ", right.Columns.Select(c => rightAlias + "." + Quote(c.Value))) + " FROM " + From(right, rightAlias);
                return frag;
            }
            if (e is DbNewInstanceExpression && e.ResultType.EdmType is CollectionType)
            {
                // a collection of rows written out, e.g. the single-row table under a scalar aggregate
                var rows = ((DbNewInstanceExpression)e).Arguments.Select(a => Select(Expand(a, ""), "")).ToList();
                return new Frag { Sql = string.Join(" UNION ALL ", rows.Select(r => r.Sql)), Columns = rows[0].Columns };
            }
            throw new NotSupportedException("PostgreSQL EF4 provider: " + e.ExpressionKind);
        }

        private Frag Select(List<KeyValuePair<string, string>> columns, string rest)
        {
            var frag = new Frag();
            var sql = new StringBuilder("SELECT ");
            for (int i = 0; i < columns.Count; i++)
            {
                var name = "c" + (i + 1);
                if (i > 0)
                    sql.Append(", ");
                sql.Append(columns[i].Value).Append(" AS ").Append(Quote(name));
                frag.Columns.Add(new KeyValuePair<string, string>(columns[i].Key, name));
            }
            if (columns.Count == 0)
                sql.Append("1");
            frag.Sql = sql.Append(rest).ToString();
            return frag;
        }

        private IEnumerable<KeyValuePair<string, string>> Prefixed(string variable, string alias, Frag frag)
        {
            return frag.Columns.Select(c => new KeyValuePair<string, string>(c.Key.Length == 0 ? variable : variable + "." + c.Key, alias + "." + Quote(c.Value)));
        }

        private string From(Frag frag, string alias)
        {
            return (frag.IsTable ? frag.Sql : "(" + frag.Sql + ")") + " AS " + alias;
        }

        private string Bind(string variable, Frag frag)
        {
            var alias = NewAlias();
            vars[variable] = new Scope { Alias = alias, Frag = frag };
            return alias;
        }

        private string NewAlias()
        {
            return "t" + (++aliasCount);
        }

        private string OrderBy(IList<DbSortClause> keys)
        {
            return " ORDER BY " + string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
        }

        /// <summary>
        /// The columns an expression stands for: one for a primitive value, one per leaf for a row or entity.
        /// </summary>
        private List<KeyValuePair<string, string>> Expand(DbExpression e, string path)
        {
            var result = new List<KeyValuePair<string, string>>();
            if (e is DbNewInstanceExpression && e.ResultType.EdmType is RowType)
            {
                var row = (RowType)e.ResultType.EdmType;
                var args = ((DbNewInstanceExpression)e).Arguments;
                for (int i = 0; i < args.Count; i++)
                    result.AddRange(Expand(args[i], Join(path, row.Properties[i].Name)));
            }
            else if (e.ResultType.EdmType is PrimitiveType)
            {
                result.Add(new KeyValuePair<string, string>(path, Scalar(e)));
            }
            else if (e is DbNullExpression)
            {
                foreach (var leaf in Leaves(e.ResultType, path))
                    result.Add(new KeyValuePair<string, string>(leaf.Key, "CAST(NULL AS " + PgProviderManifest.StoreTypeName(leaf.Value) + ")"));
            }
            else
            {
                string basePath;
                var scope = Resolve(e, out basePath);
                foreach (var c in scope.Frag.Columns)
                {
                    if (basePath.Length == 0)
                        result.Add(new KeyValuePair<string, string>(Join(path, c.Key), Column(scope, c.Value)));
                    else if (c.Key == basePath || c.Key.StartsWith(basePath + ".", StringComparison.Ordinal))
                        result.Add(new KeyValuePair<string, string>(Join(path, c.Key.Substring(basePath.Length).TrimStart('.')), Column(scope, c.Value)));
                }
            }
            return result;
        }

        private static IEnumerable<KeyValuePair<string, PrimitiveTypeKind>> Leaves(TypeUsage type, string path)
        {
            if (type.EdmType is PrimitiveType)
                return new[] { new KeyValuePair<string, PrimitiveTypeKind>(path, ((PrimitiveType)type.EdmType).PrimitiveTypeKind) };
            return ((StructuralType)type.EdmType).Members.OfType<EdmProperty>().SelectMany(p => Leaves(p.TypeUsage, Join(path, p.Name)));
        }

        private static string Join(string path, string name)
        {
            return path.Length == 0 ? name : path + "." + name;
        }

        /// <summary>A chain of property accesses on a variable: the variable's scope and the path.</summary>
        private Scope Resolve(DbExpression e, out string path)
        {
            var names = new List<string>();
            while (e is DbPropertyExpression)
            {
                names.Insert(0, ((DbPropertyExpression)e).Property.Name);
                e = ((DbPropertyExpression)e).Instance;
            }
            if (!(e is DbVariableReferenceExpression))
                throw new NotSupportedException("PostgreSQL EF4 provider: property of " + e.ExpressionKind);
            path = string.Join(".", names);
            return vars[((DbVariableReferenceExpression)e).VariableName];
        }

        private string Column(Scope scope, string column)
        {
            return scope.Alias == null ? Quote(column) : scope.Alias + "." + Quote(column);
        }

        #endregion

        #region Scalar expressions

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Constant((DbConstantExpression)e);
                case DbExpressionKind.Null:
                    return e.ResultType.EdmType is PrimitiveType ? "CAST(NULL AS " + StoreType(e.ResultType) + ")" : "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property:
                case DbExpressionKind.VariableReference:
                    {
                        var property = e as DbPropertyExpression;
                        if (property != null && property.Instance is DbNewInstanceExpression)
                        {
                            var row = (RowType)property.Instance.ResultType.EdmType;
                            return Scalar(((DbNewInstanceExpression)property.Instance).Arguments[row.Properties.IndexOf((EdmProperty)property.Property)]);
                        }
                        string path;
                        var scope = Resolve(e, out path);
                        if (scope.Frag == null)
                            return Quote(path);
                        var column = scope.Frag.Columns.First(c => c.Key == path);
                        return Column(scope, column.Value);
                    }
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Not: return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    {
                        var argument = ((DbIsNullExpression)e).Argument;
                        if (argument.ResultType.EdmType is PrimitiveType)
                            return "(" + Scalar(argument) + " IS NULL)";
                        return "(" + string.Join(" AND ", Expand(argument, "").Select(c => c.Value + " IS NULL")) + ")";
                    }
                case DbExpressionKind.Like:
                    {
                        var like = (DbLikeExpression)e;
                        return "(" + Scalar(like.Argument) + " LIKE " + Scalar(like.Pattern) + (like.Escape is DbNullExpression ? "" : " ESCAPE " + Scalar(like.Escape)) + ")";
                    }
                case DbExpressionKind.Case:
                    {
                        var c = (DbCaseExpression)e;
                        var sql = new StringBuilder("CASE");
                        for (int i = 0; i < c.When.Count; i++)
                            sql.Append(" WHEN ").Append(Scalar(c.When[i])).Append(" THEN ").Append(Scalar(c.Then[i]));
                        return sql.Append(" ELSE ").Append(Scalar(c.Else)).Append(" END").ToString();
                    }
                case DbExpressionKind.Cast:
                    return "CAST(" + Scalar(((DbCastExpression)e).Argument) + " AS " + StoreType(e.ResultType) + ")";
                case DbExpressionKind.Plus: return Binary(e, " + ");
                case DbExpressionKind.Minus: return Binary(e, " - ");
                case DbExpressionKind.Multiply: return Binary(e, " * ");
                case DbExpressionKind.Divide: return Binary(e, " / ");
                case DbExpressionKind.Modulo: return Binary(e, " % ");
                case DbExpressionKind.UnaryMinus: return "(-" + Scalar(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
                case DbExpressionKind.Element:
                    {
                        var input = Relation(((DbElementExpression)e).Argument);
                        var alias = NewAlias();
                        return "(SELECT " + alias + "." + Quote(input.Columns[0].Value) + " FROM " + From(input, alias) + ")";
                    }
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (SELECT 1 FROM " + Subquery(((DbIsEmptyExpression)e).Argument) + "))";
            }
            throw new NotSupportedException("PostgreSQL EF4 provider: " + e.ExpressionKind);
        }

        private string Subquery(DbExpression e)
        {
            return From(Relation(e), NewAlias());
        }

        private string Binary(DbExpression e, string op)
        {
            if (e is DbArithmeticExpression)
            {
                var args = ((DbArithmeticExpression)e).Arguments;
                return "(" + Scalar(args[0]) + op + Scalar(args[1]) + ")";
            }
            var b = (DbBinaryExpression)e;
            return "(" + Scalar(b.Left) + op + Scalar(b.Right) + ")";
        }

        private string Constant(DbConstantExpression e)
        {
            var value = e.Value;
            if (dml)
            {
                var name = "p" + Values.Count;
                Values.Add(new KeyValuePair<string, object>(name, value));
                return "@" + name;
            }
            switch (((PrimitiveType)e.ResultType.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return (bool)value ? "TRUE" : "FALSE";
                case PrimitiveTypeKind.String: return "'" + ((string)value).Replace("'", "''") + "'";
                case PrimitiveTypeKind.DateTime: return "TIMESTAMP '" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case PrimitiveTypeKind.Guid: return "CAST('" + value + "' AS uuid)";
                case PrimitiveTypeKind.Binary: return "'\\x" + BitConverter.ToString((byte[])value).Replace("-", "") + "'::bytea";
                case PrimitiveTypeKind.Int32: return ((int)value).ToString(CultureInfo.InvariantCulture);
                default: return "CAST(" + Convert.ToString(value, CultureInfo.InvariantCulture) + " AS " + StoreType(e.ResultType) + ")";
            }
        }

        private string Aggregate(DbFunctionAggregate a)
        {
            var args = a.Arguments.Select(Scalar).ToList();
            var name = a.Function.Name.ToUpperInvariant();
            if (name == "BIGCOUNT")
                name = "COUNT";
            var sql = name + "(" + (a.Distinct ? "DISTINCT " : "") + string.Join(", ", args) + ")";
            return "CAST(" + sql + " AS " + StoreType(a.ResultType) + ")";
        }

        private string Function(DbFunctionExpression e)
        {
            var args = e.Arguments.Select(Scalar).ToList();
            var f = e.Function;
            if (f.NamespaceName != "Edm")
            {
                var schema = Meta(f, "Schema");
                return (schema == null ? "" : schema + ".") + (Meta(f, "StoreFunctionNameAttribute") ?? f.Name) + "(" + string.Join(", ", args) + ")";
            }
            switch (f.Name)
            {
                case "ToUpper": return "UPPER(" + args[0] + ")";
                case "ToLower": return "LOWER(" + args[0] + ")";
                case "Trim": return "TRIM(" + args[0] + ")";
                case "LTrim": return "LTRIM(" + args[0] + ")";
                case "RTrim": return "RTRIM(" + args[0] + ")";
                case "Length": return "CHAR_LENGTH(" + args[0] + ")";
                case "Concat": return "(" + args[0] + " || " + args[1] + ")";
                case "IndexOf": return "STRPOS(" + args[1] + ", " + args[0] + ")";
                case "Substring": return "SUBSTRING(" + args[0] + " FROM " + args[1] + " FOR " + args[2] + ")";
                case "Contains": return "(STRPOS(" + args[0] + ", " + args[1] + ") > 0)";
                case "StartsWith": return "(STRPOS(" + args[0] + ", " + args[1] + ") = 1)";
                case "EndsWith": return "(RIGHT(" + args[0] + ", CHAR_LENGTH(" + args[1] + ")) = " + args[1] + ")";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "Year":
                case "Month":
                case "Day":
                case "Hour":
                case "Minute":
                    return "CAST(EXTRACT(" + f.Name.ToUpperInvariant() + " FROM " + args[0] + ") AS int4)";
                case "Second": return "CAST(FLOOR(EXTRACT(SECOND FROM " + args[0] + ")) AS int4)";
                case "TruncateTime": return "DATE_TRUNC('day', " + args[0] + ")";
                case "AddDays": return "(" + args[0] + " + " + args[1] + " * INTERVAL '1 day')";
                case "Abs": return "ABS(" + args[0] + ")";
                case "Floor": return "FLOOR(" + args[0] + ")";
                case "Ceiling": return "CEILING(" + args[0] + ")";
                case "Round": return "ROUND(" + string.Join(", ", args) + ")";
            }
            throw new NotSupportedException("PostgreSQL EF4 provider: function " + f.Name);
        }

        #endregion

        private static string StoreType(TypeUsage type)
        {
            return PgProviderManifest.StoreTypeName(((PrimitiveType)type.EdmType).PrimitiveTypeKind);
        }

        private static string TableName(EntitySetBase set)
        {
            var schema = Meta(set, "Schema");
            var table = Meta(set, "Table") ?? set.Name;
            return (schema == null ? "" : Quote(schema) + ".") + Quote(table);
        }

        private static string Meta(MetadataItem item, string name)
        {
            MetadataProperty property;
            if (item.MetadataProperties.TryGetValue(name, false, out property) && property.Value != null)
                return property.Value.ToString();
            return null;
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
