// Stand-in for ODP.NET Oracle.DataAccess.Client.OracleDataAdapter: fills a DataSet/DataTable from SQL text or from the
// ref cursors a stored procedure returns (one table per cursor: Table, Table1, ...).
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
	public class OracleDataAdapter : DbDataAdapter
	{
		public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }

		public OracleDataAdapter(string selectCommandText, OracleConnection connection)
		{
			SelectCommand = new OracleCommand(selectCommandText, connection);
		}

		public new OracleCommand SelectCommand
		{
			get { return (OracleCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		public override int Fill(DataSet dataSet)
		{
			OracleCommand cmd = SelectCommand;
			if (cmd.CommandType == CommandType.StoredProcedure)
			{
				List<DataTable> cursors = cmd.RunProcedure();
				int rows = 0;
				for (int i = 0; i < cursors.Count; i++)
				{
					string name = i == 0 ? "Table" : "Table" + i;
					if (dataSet.Tables.Contains(name)) dataSet.Tables[name].Merge(cursors[i], false, MissingSchemaAction.Add);
					else
					{
						cursors[i].TableName = name;
						dataSet.Tables.Add(cursors[i]);
					}
					rows += cursors[i].Rows.Count;
				}
				return rows;
			}
			bool opened = cmd.Open();
			try
			{
				using (NpgsqlCommand c = cmd.TextCommand())
				using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(c))
				{
					int rows = da.Fill(dataSet);
					foreach (DataTable t in dataSet.Tables) OracleDialect.Names(t);
					return rows;
				}
			}
			finally
			{
				if (opened) cmd.Connection.Close();
			}
		}

		public new int Fill(DataTable dataTable)
		{
			OracleCommand cmd = SelectCommand;
			if (cmd.CommandType == CommandType.StoredProcedure)
			{
				List<DataTable> cursors = cmd.RunProcedure();
				if (cursors.Count == 0) return 0;
				dataTable.Merge(cursors[0], false, MissingSchemaAction.Add);
				return cursors[0].Rows.Count;
			}
			bool opened = cmd.Open();
			try
			{
				using (NpgsqlCommand c = cmd.TextCommand())
				using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(c))
				{
					int rows = da.Fill(dataTable);
					OracleDialect.Names(dataTable);
					return rows;
				}
			}
			finally
			{
				if (opened) cmd.Connection.Close();
			}
		}
	}
}
