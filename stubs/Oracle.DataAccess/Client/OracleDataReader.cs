// Stand-in for ODP.NET Oracle.DataAccess.Client.OracleDataReader: reads the rows of a PostgreSQL result or fetched ref cursor.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
	public sealed class OracleDataReader : DbDataReader
	{
		private readonly DbDataReader inner;
		private readonly OracleConnection closeWith;

		internal OracleDataReader(DbDataReader inner, OracleConnection closeWith)
		{
			this.inner = inner;
			this.closeWith = closeWith;
		}

		public override object this[int ordinal] { get { return inner[ordinal]; } }
		public override object this[string name] { get { return inner[name]; } }
		public override int Depth { get { return inner.Depth; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }

		public override void Close()
		{
			inner.Close();
			if (closeWith != null) closeWith.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}

		public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(inner.GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(inner.GetValue(ordinal)); }
		public override IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
		public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(inner.GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(inner.GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(inner.GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(inner.GetValue(ordinal)); }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
		public override string GetString(int ordinal) { return inner.GetString(ordinal); }
		public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
		public override int GetValues(object[] values) { return inner.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
		public override bool NextResult() { return inner.NextResult(); }
		public override bool Read() { return inner.Read(); }
	}
}
