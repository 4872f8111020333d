/*
 * Collects named Npgsql parameters for a DBLib command and turns the sentinels long.MinValue,
 * DateTime.MinValue, null, DBNull and empty strings into SQL NULL. The typed Add* methods convert
 * the value and choose an NpgsqlDbType, and Add picks one of them from the value's runtime type.
 * Every path ends in AddParam, which normalises the name and keeps at most one parameter per name.
 * PreparedSql reads the result through Find and Parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace cz.belletix.db
{
    /// <summary>
    /// Parametry SQL prikazu. Jmena se zadavaji bez '@', v SQL se na ne odkazuje @JMENO.
    /// Int64.MinValue, DateTime.MinValue, null a prazdny retezec znamenaji NULL (jako v Oracle).
    /// Vystupni parametry (Direction = Output) maji po provedeni prikazu naplnenou Value.
    /// </summary>
    public class ParameterCollection
    {
        private readonly DBLib db;
        private readonly List<DbParameter> parameters = new List<DbParameter>();

        public ParameterCollection(DBLib db)
        {
            this.db = db;
        }

        /// <summary>
        /// Vsechny parametry v poradi pridani
        /// </summary>
        public IEnumerable<DbParameter> Parameters
        {
            get { return this.parameters; }
        }

        /// <summary>
        /// Linear, case-insensitive search that returns the first match. AddParam keeps names
        /// unique, but AddCopy appends without checking, so a copied duplicate can shadow a later
        /// one.
        /// </summary>
        internal DbParameter Find(string name)
        {
            foreach (DbParameter p in this.parameters)
                if (string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase))
                    return p;
            return null;
        }

        private DbParameter AddParam(string name, NpgsqlDbType? type, object value)
        {
            NpgsqlParameter p = new NpgsqlParameter();
            // Stripping a leading '@' or ':' makes "@ID", ":ID" and "ID" the same parameter.
            p.ParameterName = name.TrimStart('@', ':');
            if (type.HasValue)
                p.NpgsqlDbType = type.Value;
            // A null value is stored as DBNull.Value, so the provider sends SQL NULL instead of
            // leaving the parameter without a value.
            p.Value = value ?? DBNull.Value;
            // Re-adding a name removes the old entry and appends the new one, so the parameter
            // moves to the end of the insertion order.
            DbParameter old = Find(p.ParameterName);
            if (old != null)
                this.parameters.Remove(old);
            this.parameters.Add(p);
            return p;
        }

        internal void AddCopy(DbParameter p)
        {
            this.parameters.Add(((NpgsqlParameter)p).Clone());
        }

        /// <summary>
        /// Only a boxed long counts as the long.MinValue sentinel, so int.MinValue or a decimal
        /// minimum is sent as a real number.
        /// </summary>
        private static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value
                || (value is long && (long)value == long.MinValue)
                || (value is DateTime && (DateTime)value == DateTime.MinValue);
        }

        public DbParameter AddLong(string name, object value)
        {
            // Convert.ToInt64 accepts strings and other numeric types (for example "12" becomes
            // 12) and throws for text it cannot parse.
            return AddParam(name, NpgsqlDbType.Bigint, IsNull(value) ? null : (object)Convert.ToInt64(value));
        }

        public DbParameter AddInt(string name, object value)
        {
            return AddParam(name, NpgsqlDbType.Integer, IsNull(value) ? null : (object)Convert.ToInt32(value));
        }

        public DbParameter AddDecimal(string name, object value)
        {
            return AddParam(name, NpgsqlDbType.Numeric, IsNull(value) ? null : (object)Convert.ToDecimal(value));
        }

        /// <summary>
        /// Retezec (i z cisla nebo enumu) posilany bez typu, aby se porovnal i s ciselnym sloupcem jako v Oracle
        /// </summary>
        public DbParameter AddString(string name, object value)
        {
            // An empty result becomes null, so both "" and an IsNull value end up as DBNull.
            // NpgsqlDbType.Unknown lets the server infer the type from the context of the
            // comparison.
            string s = IsNull(value) ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            return AddParam(name, NpgsqlDbType.Unknown, string.IsNullOrEmpty(s) ? null : s);
        }

        public DbParameter AddDateTime(string name, object value)
        {
            return AddParam(name, NpgsqlDbType.Timestamp, IsNull(value) ? null : (object)Convert.ToDateTime(value));
        }

        /// <summary>
        /// Parametr s typem podle hodnoty
        /// </summary>
        public DbParameter Add(string name, object value)
        {
            // The common scalar types are tested first. The order of the later checks matters:
            // Enum goes through AddLong, so Convert.ToInt64 sends the enum's numeric value, and
            // bool becomes integer 1 or 0.
            if (value is long || value is int || value is short || value is decimal || value is DateTime || value is string)
            {
                if (value is long) return AddLong(name, value);
                if (value is int || value is short) return AddInt(name, value);
                if (value is decimal) return AddDecimal(name, value);
                if (value is DateTime) return AddDateTime(name, value);
                return AddString(name, value);
            }
            if (value is Enum)
                return AddLong(name, value);
            if (value is bool)
                return AddInt(name, (bool)value ? 1 : 0);
            if (value is byte[])
                return AddParam(name, NpgsqlDbType.Bytea, value);
            if (value is double || value is float)
                return AddParam(name, NpgsqlDbType.Double, Convert.ToDouble(value));
            if (value is Guid)
                return AddString(name, value.ToString());
            // This branch is reached only for null or DBNull, because the earlier checks already
            // handled boxed sentinels. Any other object goes through without a type, and the
            // provider infers it.
            if (IsNull(value))
                return AddParam(name, NpgsqlDbType.Unknown, null);
            return AddParam(name, null, value);
        }
    }
}
