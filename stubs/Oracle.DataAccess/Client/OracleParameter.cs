// Stand-in for ODP.NET Oracle.DataAccess.Client.OracleParameter / OracleParameterCollection: named, typed parameters handed on to Npgsql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
	public sealed class OracleParameter : DbParameter
	{
		private OracleDbType oracleDbType = OracleDbType.Varchar2;

		public OracleParameter() { }

		public OracleParameter(string name, OracleDbType type, object value, ParameterDirection direction)
		{
			ParameterName = name;
			OracleDbType = type;
			Value = value;
			Direction = direction;
		}

		public OracleDbType OracleDbType
		{
			get { return oracleDbType; }
			set { oracleDbType = value; }
		}

		public override DbType DbType
		{
			get
			{
				switch (oracleDbType)
				{
					case OracleDbType.Int32: return DbType.Int32;
					case OracleDbType.Int64: return DbType.Int64;
					// OracleDbType.Date reads back as DbType.DateTime in this stub, whereas
					// ODP.NET reports DbType.Date for it.
					case OracleDbType.Date: return DbType.DateTime;
					case OracleDbType.RefCursor: return DbType.Object;
					default: return DbType.String;
				}
			}
			set
			{
				switch (value)
				{
					case DbType.Int32: oracleDbType = OracleDbType.Int32; break;
					case DbType.Int64: oracleDbType = OracleDbType.Int64; break;
					case DbType.Date:
					case DbType.DateTime: oracleDbType = OracleDbType.Date; break;
					// Every DbType not listed above, for example Decimal or Double, becomes
					// Varchar2 in this stub, whereas ODP.NET maps such types to their matching
					// Oracle types (OracleDbType.Decimal, OracleDbType.Double).
					default: oracleDbType = OracleDbType.Varchar2; break;
				}
			}
		}

		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; } = true;
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override object Value { get; set; }
		public override void ResetDbType() { oracleDbType = OracleDbType.Varchar2; }

		internal NpgsqlDbType NpgsqlType
		{
			get
			{
				switch (oracleDbType)
				{
					case OracleDbType.Int32: return NpgsqlDbType.Integer;
					case OracleDbType.Int64: return NpgsqlDbType.Bigint;
					case OracleDbType.Date: return NpgsqlDbType.Timestamp;
					case OracleDbType.RefCursor: return NpgsqlDbType.Refcursor;
					default: return NpgsqlDbType.Varchar;
				}
			}
		}

		/// <summary>The value as Npgsql takes it; Oracle stores an empty string as NULL.</summary>
		internal NpgsqlParameter ToNpgsql(string name)
		{
			object v = Value;
			if (v is INullable n && n.IsNull) v = null;
			else if (v is OracleDecimal d) v = d.Value;
			else if (v is OracleString s) v = s.Value;
			if (v is string str && str.Length == 0) v = null;
			if (v != null && v != DBNull.Value)
			{
				switch (oracleDbType)
				{
					case OracleDbType.Int32: v = Convert.ToInt32(v); break;
					case OracleDbType.Int64: v = Convert.ToInt64(v); break;
					case OracleDbType.Date: v = Convert.ToDateTime(v); break;
					default: v = Convert.ToString(v); break;
				}
			}
			return new NpgsqlParameter(name, NpgsqlType) { Value = v ?? DBNull.Value };
		}

		/// <summary>Sets an output value as ODP.NET hands it back: wrapped in its Oracle provider type.</summary>
		internal void SetOutput(object v)
		{
			if (v == DBNull.Value) v = null;
			switch (oracleDbType)
			{
				case OracleDbType.Int32:
				case OracleDbType.Int64:
					Value = v == null ? OracleDecimal.Null : new OracleDecimal(Convert.ToDecimal(v));
					break;
				case OracleDbType.Date:
					Value = v == null ? OracleDate.Null : new OracleDate(Convert.ToDateTime(v));
					break;
				default:
					Value = v == null ? OracleString.Null : new OracleString(Convert.ToString(v));
					break;
			}
		}
	}

	public sealed class OracleParameterCollection : DbParameterCollection
	{
		private readonly List<OracleParameter> list = new List<OracleParameter>();

		public OracleParameter Add(OracleParameter p)
		{
			list.Add(p);
			return p;
		}

		public OracleParameter Add(string name, OracleDbType type, ParameterDirection direction)
		{
			return Add(new OracleParameter(name, type, null, direction));
		}

		public OracleParameter Add(string name, OracleDbType type, object value, ParameterDirection direction)
		{
			return Add(new OracleParameter(name, type, value, direction));
		}

		public OracleParameter Add(string name, OracleDbType type, int size, object value, ParameterDirection direction)
		{
			OracleParameter p = Add(new OracleParameter(name, type, value, direction));
			p.Size = size;
			return p;
		}

		public new OracleParameter this[string name]
		{
			get { return (OracleParameter)GetParameter(name); }
			set { SetParameter(name, value); }
		}

		public new OracleParameter this[int index]
		{
			get { return list[index]; }
			set { list[index] = value; }
		}

		internal IEnumerable<OracleParameter> Items { get { return list; } }

		public override int Count { get { return list.Count; } }
		public override object SyncRoot { get { return ((ICollection)list).SyncRoot; } }
		public override int Add(object value) { list.Add((OracleParameter)value); return list.Count - 1; }
		public override void AddRange(Array values) { foreach (object v in values) Add(v); }
		public override void Clear() { list.Clear(); }
		public override bool Contains(object value) { return list.Contains(value as OracleParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
		public override int IndexOf(object value) { return list.IndexOf(value as OracleParameter); }
		public override int IndexOf(string parameterName)
		{
			return list.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
		}
		public override void Insert(int index, object value) { list.Insert(index, (OracleParameter)value); }
		public override void Remove(object value) { list.Remove(value as OracleParameter); }
		public override void RemoveAt(int index) { list.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }

		protected override DbParameter GetParameter(int index) { return list[index]; }

		protected override DbParameter GetParameter(string parameterName)
		{
			int i = IndexOf(parameterName);
			if (i < 0) throw new IndexOutOfRangeException("Parameter " + parameterName + " not found");
			return list[i];
		}

		protected override void SetParameter(int index, DbParameter value) { list[index] = (OracleParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (OracleParameter)value; }
	}
}
