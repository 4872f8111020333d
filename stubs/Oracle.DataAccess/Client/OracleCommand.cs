// Stand-in for ODP.NET Oracle.DataAccess.Client.OracleCommand: SQL text runs on PostgreSQL (Oracle idioms translated as the
// portal's DB library does); a stored procedure "PKG.Proc" runs the PostgreSQL function of that name (inputs passed by name,
// OUT values and ref cursors read back).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
	public class OracleCommand : DbCommand
	{
		private OracleConnection connection;
		private readonly OracleParameterCollection parameters = new OracleParameterCollection();

		public OracleCommand(string commandText, OracleConnection connection)
		{
			CommandText = commandText;
			this.connection = connection;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		public new OracleConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (OracleConnection)value; }
		}

		public new OracleParameterCollection Parameters { get { return parameters; } }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

		protected override DbTransaction DbTransaction
		{
			get { return connection == null ? null : connection.Transaction; }
			set { }
		}

		public override void Cancel() { }
		public override void Prepare() { }

		protected override DbParameter CreateDbParameter() { return new OracleParameter(); }

		public override int ExecuteNonQuery()
		{
			if (CommandType == CommandType.StoredProcedure)
			{
				RunProcedure();
				return -1;
			}
			if (OracleDialect.Translate(CommandText) == null)
				return 0;
			return WithConnection(() => { using (NpgsqlCommand c = TextCommand()) return c.ExecuteNonQuery(); });
		}

		public override object ExecuteScalar()
		{
			if (CommandType == CommandType.StoredProcedure)
			{
				RunProcedure();
				return null;
			}
			return WithConnection(() => { using (NpgsqlCommand c = TextCommand()) return c.ExecuteScalar(); });
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			if (CommandType == CommandType.StoredProcedure)
			{
				List<DataTable> cursors = RunProcedure();
				return (cursors.Count > 0 ? cursors[0] : new DataTable()).CreateDataReader();
			}
			bool opened = Open();
			try
			{
				return TextCommand().ExecuteReader(opened ? behavior | CommandBehavior.CloseConnection : behavior);
			}
			catch
			{
				if (opened) connection.Close();
				throw;
			}
		}

		/// <summary>The text command on the Npgsql connection; ":name" markers are taken by Npgsql as they are.</summary>
		internal NpgsqlCommand TextCommand()
		{
			NpgsqlCommand c = new NpgsqlCommand(OracleDialect.Translate(CommandText), connection.Inner);
			if (connection.Transaction != null) c.Transaction = connection.Transaction.Inner;
			c.CommandTimeout = CommandTimeout;
			foreach (OracleParameter p in parameters.Items)
				c.Parameters.Add(p.ToNpgsql(p.ParameterName.TrimStart(':', '@')));
			return c;
		}

		/// <summary>Opens the connection when closed; true when this call opened it (and so must close it).</summary>
		internal bool Open()
		{
			if (connection.State == ConnectionState.Open) return false;
			connection.Open();
			return true;
		}

		private T WithConnection<T>(Func<T> f)
		{
			bool opened = Open();
			try
			{
				return f();
			}
			finally
			{
				if (opened) connection.Close();
			}
		}

		/// <summary>
		/// Runs the function named by CommandText: Input/InputOutput parameters go in by name, the OUT columns of the
		/// result row set the Output/InputOutput/ReturnValue parameters of the same name, ref cursors are fetched
		/// (inside one transaction, as PostgreSQL cursors need). Returns the fetched cursors in parameter order.
		/// </summary>
		internal List<DataTable> RunProcedure()
		{
			List<DataTable> cursors = new List<DataTable>();
			return WithConnection(() =>
			{
				NpgsqlTransaction own = connection.Transaction == null ? connection.Inner.BeginTransaction() : null;
				try
				{
					using (NpgsqlCommand c = new NpgsqlCommand())
					{
						c.Connection = connection.Inner;
						c.Transaction = own ?? connection.Transaction.Inner;
						c.CommandTimeout = CommandTimeout;
						List<string> args = new List<string>();
						foreach (OracleParameter p in parameters.Items.Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput))
						{
							string name = "p" + c.Parameters.Count;
							args.Add(p.ParameterName.ToLowerInvariant() + " => @" + name);
							c.Parameters.Add(p.ToNpgsql(name));
						}
						List<OracleParameter> outs = parameters.Items.Where(p => p.Direction != ParameterDirection.Input).ToList();
						string call = CommandText + "(" + string.Join(", ", args) + ")";
						if (outs.Count == 0)
						{
							c.CommandText = "select " + call;
							c.ExecuteNonQuery();
						}
						else
						{
							c.CommandText = "select * from " + call;
							DataTable row = new DataTable();
							using (NpgsqlDataReader r = c.ExecuteReader()) row.Load(r);
							foreach (OracleParameter p in outs)
							{
								object v = null;
								if (row.Rows.Count > 0)
								{
									int i = outs.Count == 1 && row.Columns.Count == 1 ? 0 : row.Columns.IndexOf(p.ParameterName.ToLowerInvariant());
									if (i < 0) throw new InvalidOperationException(CommandText + " returns no column " + p.ParameterName);
									v = row.Rows[0][i];
								}
								if (p.OracleDbType == OracleDbType.RefCursor)
								{
									DataTable t = null;
									if (v != null && v != DBNull.Value)
									{
										t = new DataTable();
										c.Parameters.Clear();
										c.CommandText = "fetch all from \"" + Convert.ToString(v).Replace("\"", "\"\"") + "\"";
										using (NpgsqlDataReader r = c.ExecuteReader()) t.Load(r);
										OracleDialect.Names(t);
										cursors.Add(t);
									}
									p.Value = new OracleRefCursor(t);
								}
								else p.SetOutput(v);
							}
						}
					}
					if (own != null) own.Commit();
					return cursors;
				}
				catch
				{
					if (own != null) own.Rollback();
					throw;
				}
			});
		}
	}

	/// <summary>Oracle's SQL dialect and upper-case column names (what the Oracle server would take and give).</summary>
	internal sealed class OracleDialect : cz.belletix.db.OracleLib
	{
		private static readonly OracleDialect instance = new OracleDialect();

		private OracleDialect() : base("", "") { }

		/// <summary>The SQL for PostgreSQL; null for a statement PostgreSQL has no use for (ALTER SESSION).</summary>
		public static string Translate(string sql)
		{
			return instance.TranslateSql(sql);
		}

		/// <summary>Unquoted names come back in upper case, as from Oracle.</summary>
		public static void Names(DataTable t)
		{
			foreach (DataColumn col in t.Columns)
				if (col.ColumnName == col.ColumnName.ToLowerInvariant())
					col.ColumnName = col.ColumnName.ToUpperInvariant();
		}
	}
}
