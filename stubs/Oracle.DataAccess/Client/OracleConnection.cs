// Stand-in for ODP.NET Oracle.DataAccess.Client.OracleConnection: a connection to the PostgreSQL database (Npgsql) under the Oracle name.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
	public sealed class OracleConnection : DbConnection
	{
		internal readonly NpgsqlConnection Inner;
		internal OracleTransaction Transaction;

		public OracleConnection(string connectionString)
		{
			Inner = new NpgsqlConnection(connectionString);
		}

		public override string ConnectionString
		{
			get { return Inner.ConnectionString; }
			set { Inner.ConnectionString = value; }
		}

		public override string Database { get { return Inner.Database; } }
		public override string DataSource { get { return Inner.DataSource; } }
		/// <summary>
		/// ServerVersion, DataSource and Database report the PostgreSQL server's values, where
		/// ODP.NET reports Oracle ones.
		/// </summary>
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }

		public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }

		public override void Open() { Inner.Open(); }

		public override void Close()
		{
			Transaction = null;
			Inner.Close();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			Transaction = new OracleTransaction(this, Inner.BeginTransaction(isolationLevel));
			return Transaction;
		}

		protected override DbCommand CreateDbCommand() { return new OracleCommand(null, this); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class OracleTransaction : DbTransaction
	{
		private readonly OracleConnection conn;
		internal readonly NpgsqlTransaction Inner;

		internal OracleTransaction(OracleConnection conn, NpgsqlTransaction inner)
		{
			this.conn = conn;
			Inner = inner;
		}

		public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
		protected override DbConnection DbConnection { get { return conn; } }

		public override void Commit()
		{
			Inner.Commit();
			conn.Transaction = null;
		}

		public override void Rollback()
		{
			Inner.Rollback();
			conn.Transaction = null;
		}
	}
}
