// Stand-in for ODP.NET Oracle.DataAccess.Types: the provider value types in which output parameters come back.
using System;
using System.Data;

namespace Oracle.DataAccess.Types
{
	/// <summary>
	/// ODP.NET's provider types implement System.Data.SqlTypes.INullable, not a separate interface
	/// like this one.
	/// </summary>
	public interface INullable
	{
		bool IsNull { get; }
	}

	public struct OracleDecimal : INullable
	{
		public static readonly OracleDecimal Null = new OracleDecimal();
		private readonly decimal? value;

		public OracleDecimal(decimal value) { this.value = value; }

		public bool IsNull { get { return !value.HasValue; } }
		/// <summary>
		/// Reading Value on a null instance throws InvalidOperationException in all three structs
		/// here, whereas ODP.NET throws OracleNullValueException.
		/// </summary>
		public decimal Value { get { if (IsNull) throw new InvalidOperationException("OracleDecimal is null"); return value.Value; } }
		public override string ToString() { return IsNull ? "null" : value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}

	public struct OracleString : INullable
	{
		public static readonly OracleString Null = new OracleString();
		private readonly string value;

		public OracleString(string value) { this.value = value; }

		public bool IsNull { get { return value == null; } }
		public string Value { get { if (IsNull) throw new InvalidOperationException("OracleString is null"); return value; } }
		public override string ToString() { return IsNull ? "null" : value; }
	}

	public struct OracleDate : INullable
	{
		public static readonly OracleDate Null = new OracleDate();
		private readonly DateTime? value;

		public OracleDate(DateTime value) { this.value = value; }

		public bool IsNull { get { return !value.HasValue; } }
		public DateTime Value { get { if (IsNull) throw new InvalidOperationException("OracleDate is null"); return value.Value; } }
		public override string ToString() { return IsNull ? "null" : value.Value.ToString(); }
	}

	/// <summary>A ref cursor output: the rows the procedure opened, fetched when the call ran (read through OracleDataAdapter).</summary>
	public sealed class OracleRefCursor : INullable
	{
		internal readonly DataTable Rows;

		internal OracleRefCursor(DataTable rows) { Rows = rows; }

		public bool IsNull { get { return Rows == null; } }
	}
}
