using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace cz.belletix.db
{
    /// <summary>
    /// Knihovna pro praci s databazi (PostgreSQL pres Npgsql). Bez otevrene transakce si kazdy prikaz
    /// bere spojeni z poolu, s transakci (per vlakno) jedou vsechny prikazy na jejim spojeni.
    /// </summary>
    public abstract class DBLib : IDisposable
    {
        private readonly string connectionString;
        private readonly string initCommand;
        private readonly ThreadLocal<NpgsqlTransaction> transaction = new ThreadLocal<NpgsqlTransaction>();

        protected DBLib(string initCommand, string connectionString)
        {
            this.initCommand = initCommand;
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Vytvori knihovnu podle providera: "...SqlClient" SQLLib, "...Seq" OracleLibSeq, jinak OracleLib
        /// </summary>
        public static DBLib CreateDBLib(string provider, string initCommand, string connectionString)
        {
            provider = provider ?? "";
            if (provider.IndexOf("SqlClient", StringComparison.OrdinalIgnoreCase) >= 0)
                return new SQLLib(initCommand, connectionString);
            if (provider.EndsWith("Seq", StringComparison.OrdinalIgnoreCase))
                return new OracleLibSeq(initCommand, connectionString);
            return new OracleLib(initCommand, connectionString);
        }

        /// <summary>
        /// Preklad SQL dialektu volajicich do PostgreSQL (null = prikaz se neprovadi)
        /// </summary>
        protected internal virtual string TranslateSql(string sql)
        {
            return sql;
        }

        /// <summary>
        /// Vyraz, ktery vrati nove ID zaznamu tabulky
        /// </summary>
        protected virtual string NewIdSql(string tableNamePure)
        {
            return "nextval('" + tableNamePure + "_SEQ')";
        }

        #region Spojeni a transakce

        public bool IsTransactionOpen
        {
            get { return this.transaction.Value != null; }
        }

        private NpgsqlConnection OpenConnection()
        {
            NpgsqlConnection conn = new NpgsqlConnection(this.connectionString);
            conn.Open();
            string init = string.IsNullOrEmpty(this.initCommand) ? null : TranslateSql(this.initCommand);
            if (!string.IsNullOrWhiteSpace(init))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(init, conn))
                    cmd.ExecuteNonQuery();
            }
            return conn;
        }

        /// <summary>
        /// Zahaji transakci; false kdyz uz je otevrena
        /// </summary>
        public bool BeginTransaction()
        {
            if (IsTransactionOpen)
                return false;
            NpgsqlConnection conn = OpenConnection();
            this.transaction.Value = conn.BeginTransaction();
            return true;
        }

        public void CommitTransaction()
        {
            NpgsqlTransaction tx = this.transaction.Value;
            if (tx == null)
                return;
            this.transaction.Value = null;
            NpgsqlConnection conn = tx.Connection;
            try { tx.Commit(); }
            finally { conn.Dispose(); }
        }

        public void RollbackTransaction()
        {
            NpgsqlTransaction tx = this.transaction.Value;
            if (tx == null)
                return;
            this.transaction.Value = null;
            NpgsqlConnection conn = tx.Connection;
            try
            {
                if (conn != null && conn.State == ConnectionState.Open)
                    tx.Rollback();
            }
            finally
            {
                if (conn != null) conn.Dispose();
            }
        }

        /// <summary>
        /// Provede akci nad prikazem (na spojeni transakce, nebo na vlastnim spojeni). Chyba prikazu v transakci
        /// vrati jen tento prikaz (savepoint), transakce pokracuje jako v Oracle.
        /// </summary>
        private T Run<T>(PreparedSql prepared, Func<NpgsqlCommand, T> action)
        {
            NpgsqlTransaction tx = this.transaction.Value;
            NpgsqlConnection conn = tx != null ? tx.Connection : OpenConnection();
            try
            {
                if (tx != null)
                    tx.Save("dblib_prikaz");
                using (NpgsqlCommand cmd = prepared.CreateCommand(conn, tx))
                    return action(cmd);
            }
            catch (PostgresException)
            {
                if (tx != null && conn.State == ConnectionState.Open)
                    tx.Rollback("dblib_prikaz");
                throw;
            }
            finally
            {
                if (tx == null)
                    conn.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Spojeni se berou z poolu na kazdy prikaz, knihovna tedy zadne nedrzi; transakci ukoncuje Commit/Rollback
        /// </summary>
        public void Dispose()
        {
        }

        #region Prikazy

        public void ExecuteNonQuery(string sql)
        {
            ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// Provede prikaz; naplni vystupni parametry z RETURNING ... INTO a z BEGIN pkg.proc(...); END;
        /// </summary>
        public int ExecuteNonQuery(string sql, ParameterCollection pc)
        {
            PreparedSql prepared = PreparedSql.Prepare(this, sql, pc);
            if (prepared == null)
                return 0;
            if (prepared.Outputs.Count == 0)
                return Run(prepared, cmd => cmd.ExecuteNonQuery());
            return Run(prepared, cmd =>
            {
                int rows = 0;
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        rows = 1;
                        prepared.SetOutputs(reader);
                    }
                    while (reader.Read())
                        rows++;
                }
                return rows;
            });
        }

        /// <summary>
        /// Zavola ulozenou proceduru (PostgreSQL funkci) "BALIK.PROCEDURA" se vstupnimi parametry podle jmena;
        /// vystupni parametry se naplni ze sloupcu vraceneho radku (podle jmena, jinak podle poradi).
        /// </summary>
        public void ExecuteProcedure(string procName, ParameterCollection pc)
        {
            PreparedSql prepared = PreparedSql.PrepareProcedure(this, procName, pc);
            Run(prepared, cmd =>
            {
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (prepared.Outputs.Count > 0 && reader.Read())
                        prepared.SetOutputs(reader);
                }
                return 0;
            });
        }

        public void FillDataTable(DataTable dt, string sql)
        {
            FillDataTable(dt, sql, null);
        }

        /// <summary>
        /// Naplni tabulku vysledkem dotazu. Sloupce bez velkych pismen (PostgreSQL) dostanou velka pismena jako v Oracle.
        /// </summary>
        public void FillDataTable(DataTable dt, string sql, ParameterCollection pc)
        {
            PreparedSql prepared = PreparedSql.Prepare(this, sql, pc);
            Run(prepared, cmd =>
            {
                using (DbDataReader reader = cmd.ExecuteReader())
                    Load(dt, reader);
                return 0;
            });
        }

        private static void Load(DataTable dt, DbDataReader reader)
        {
            int[] map = new int[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                if (name == name.ToLowerInvariant())
                    name = name.ToUpperInvariant();
                int idx = dt.Columns.IndexOf(name);
                if (idx < 0)
                {
                    Type typ = reader.GetFieldType(i);
                    dt.Columns.Add(name, typ == null || typ == typeof(DBNull) ? typeof(object) : typ);
                    idx = dt.Columns.Count - 1;
                }
                map[i] = idx;
            }
            dt.BeginLoadData();
            try
            {
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    DataRow row = dt.NewRow();
                    for (int i = 0; i < values.Length; i++)
                        row[map[i]] = values[i];
                    dt.Rows.Add(row);
                }
            }
            finally
            {
                dt.EndLoadData();
            }
            dt.AcceptChanges();
        }

        public DataTable GetDataTable(string sql, ParameterCollection pc)
        {
            return GetDataTable("Table", sql, pc);
        }

        public DataTable GetDataTable(string tableName, string sql, ParameterCollection pc)
        {
            DataTable dt = new DataTable(tableName);
            FillDataTable(dt, sql, pc);
            return dt;
        }

        /// <summary>
        /// Skalarni vysledek (prvni sloupec prvniho radku), null kdyz neni zadny radek
        /// </summary>
        public object GetObject(string sql, ParameterCollection pc)
        {
            PreparedSql prepared = PreparedSql.Prepare(this, sql, pc);
            return Run(prepared, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// Skalarni vysledek jako long; 0 kdyz neni zadny radek nebo je NULL
        /// </summary>
        public long GetLongResult(string sql)
        {
            return GetLongResult(sql, null);
        }

        public long GetLongResult(string sql, ParameterCollection pc)
        {
            object o = GetObject(sql, pc);
            return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt64(o);
        }

        /// <summary>
        /// Skalarni vysledek jako retezec; null kdyz neni zadny radek nebo je NULL
        /// </summary>
        public string GetResult(string sql)
        {
            return GetResult(sql, null);
        }

        public string GetResult(string sql, ParameterCollection pc)
        {
            object o = GetObject(sql, pc);
            return (o == null || o == DBNull.Value) ? null : Convert.ToString(o);
        }

        /// <summary>
        /// Cas databazoveho serveru
        /// </summary>
        public DateTime GetDatabaseTime()
        {
            return Convert.ToDateTime(GetObject("SELECT LOCALTIMESTAMP", null));
        }

        /// <summary>
        /// Vlozi (id &lt; 1 nebo alwaysInsert) nebo aktualizuje zaznam tabulky z parametru (jmeno parametru = sloupec).
        /// Pri vkladani s id &lt; 1 se vygeneruje nove ID; UPDATE, ktery nenajde radek, vlozi radek s danym ID.
        /// </summary>
        /// <returns>ID zaznamu</returns>
        public long InsertOrUpdateRecord(string tableNamePure, string typeName, string idColumn, long id, bool alwaysInsert, ParameterCollection pc)
        {
            List<string> columns = new List<string>();
            foreach (DbParameter p in pc.Parameters)
                if (!string.Equals(p.ParameterName, idColumn, StringComparison.OrdinalIgnoreCase))
                    columns.Add(p.ParameterName);

            bool doInsert = id < 1 || alwaysInsert;
            if (id < 1)
                id = GetLongResult("SELECT " + NewIdSql(tableNamePure));

            ParameterCollection pcId = new ParameterCollection(this);
            foreach (DbParameter p in pc.Parameters)
                if (!string.Equals(p.ParameterName, idColumn, StringComparison.OrdinalIgnoreCase))
                    pcId.AddCopy(p);
            pcId.AddLong(idColumn, id);

            if (!doInsert)
            {
                if (columns.Count == 0)
                {
                    if (GetLongResult("SELECT COUNT(*) FROM " + tableNamePure + " WHERE " + idColumn + " = @" + idColumn, pcId) > 0)
                        return id;
                }
                else
                {
                    List<string> sets = columns.ConvertAll(c => c + " = @" + c);
                    string upd = "UPDATE " + tableNamePure + " SET " + string.Join(", ", sets) + " WHERE " + idColumn + " = @" + idColumn;
                    PreparedSql prepared = PreparedSql.Prepare(this, upd, pcId);
                    if (Run(prepared, cmd => cmd.ExecuteNonQuery()) > 0)
                        return id;
                }
            }

            columns.Insert(0, idColumn);
            string ins = "INSERT INTO " + tableNamePure + " (" + string.Join(", ", columns) + ") VALUES (@" + string.Join(", @", columns) + ")";
            ExecuteNonQuery(ins, pcId);
            return id;
        }

        #endregion
    }
}
