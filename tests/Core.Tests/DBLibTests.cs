/*
 * Exercises DBLib against the tables DbFixture creates: transactions, output parameters, stored
 * functions, anonymous blocks, values that turn into NULL, and queries written with Oracle
 * constructs such as DUAL, NVL, DECODE, ROWNUM and CONNECT BY. Vloz inserts a CORE_TEST row and
 * returns its new key, and Pocet counts rows by name. Each test uses its own name, so its rows do
 * not change the counts in another test.
 */
using System;
using System.Data;
using System.Data.Common;
using cz.belletix.db;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// Joining the db collection gives every test here the same DbFixture instance, and with it the
    /// same tables and sequence.
    /// </summary>
    [Collection("db")]
    public class DBLibTests
    {
        private readonly DBLib db;

        public DBLibTests(DbFixture fixture)
        {
            this.db = fixture.Wrapper.DBLib;
        }

        private long Vloz(string nazev)
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddString("NAZEV", nazev);
            pc.AddDateTime("NOW", DateTime.Now);
            DbParameter id = pc.AddLong("ID", null);
            id.Direction = ParameterDirection.Output;
            db.ExecuteNonQuery(@"INSERT INTO CORE_TEST (ID_TEST, NAZEV, ISACTIVE, LASTMODIFIED) VALUES (ID_GEN('CORE_TEST'), @NAZEV, 1, @NOW)
                                 RETURNING ID_TEST INTO @ID", pc);
            return Convert.ToInt64(id.Value);
        }

        private long Pocet(string nazev)
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddString("NAZEV", nazev);
            return db.GetLongResult("SELECT COUNT(*) FROM CORE_TEST WHERE NAZEV = @NAZEV", pc);
        }

        [Fact]
        public void Transakce_RollbackNechaNicCommitRadek()
        {
            // The first call opens a transaction and returns true; the second returns false
            // because a transaction is already open.
            Assert.True(db.BeginTransaction());
            Assert.False(db.BeginTransaction());
            Assert.True(Vloz("transakce") > 0);
            db.RollbackTransaction();
            Assert.False(db.IsTransactionOpen);
            Assert.Equal(0, Pocet("transakce"));

            db.BeginTransaction();
            Vloz("transakce");
            // ID_TEST is the primary key, so inserting NULL into it makes the database reject the
            // statement; the insert made before it must still survive the commit, leaving a count
            // of one.
            Assert.Throws<Npgsql.PostgresException>(() => db.ExecuteNonQuery("INSERT INTO CORE_TEST (ID_TEST) VALUES (NULL)"));
            db.CommitTransaction();
            Assert.Equal(1, Pocet("transakce"));
        }

        [Fact]
        public void OracleSql_ProbehneBezeZmeny()
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddInt("TYP", 2);
            // KOD is T00001 only if this is the first NEXTVAL on the sequence the fixture has just
            // created: LPAD pads 1 to 00001. SEKUNDA subtracts 1/86400 of a day, which is one
            // second, from a midnight and so lands on 23:59:59 of the previous day. DECODE with
            // TYP 2 yields 'dva'.
            DataTable dt = db.GetDataTable(@"SELECT 'T' || LPAD(TO_CHAR(CORE_TEST_SEQ.NEXTVAL), 5, '0') KOD, NVL(NULL, 'n') N,
                    SYSDATE - 1 VCERA, TO_DATE('2.1.2020', 'dd.mm.rrrr') - (1/86400) SEKUNDA, DECODE(@TYP, 1, 'jedna', 2, 'dva', 'jiny') D, TO_DATE('1.1.2999', 'dd.mm.rrrr') MAX_DATUM
                FROM DUAL", pc);

            DataRow row = dt.Rows[0];
            Assert.Equal("T00001", row["KOD"]);
            Assert.Equal("n", row["N"]);
            Assert.InRange((DateTime)row["VCERA"], db.GetDatabaseTime().AddDays(-1).AddMinutes(-1), db.GetDatabaseTime().AddDays(-1).AddMinutes(1));
            Assert.Equal(new DateTime(2020, 1, 1, 23, 59, 59), row["SEKUNDA"]);
            Assert.Equal("dva", row["D"]);
            Assert.Equal(new DateTime(2999, 1, 1), row["MAX_DATUM"]);
        }

        [Fact]
        public void Rownum_CislujeVybirAOmezuje()
        {
            long a = Vloz("rownum"), b = Vloz("rownum");
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddString("NAZEV", "rownum");

            // The inner query orders by ID_TEST descending, so row number 1 is the larger key; the
            // test expects that key to be b, the later of the two inserts.
            Assert.Equal(b, db.GetLongResult(@"SELECT ID_TEST FROM (SELECT ROWNUM R, ID_TEST FROM (SELECT ID_TEST FROM CORE_TEST
                WHERE NAZEV = @NAZEV ORDER BY ID_TEST DESC)) WHERE R = 1", pc));
            Assert.Equal(1, db.GetDataTable("select * from (SELECT ID_TEST FROM CORE_TEST WHERE NAZEV = @NAZEV) where rownum <= 1", pc).Rows.Count);
        }

        [Fact]
        public void ConnectBy_ProjdeRetez()
        {
            long a = Vloz("retez"), b = Vloz("retez"), c = Vloz("retez");
            // These two updates link the rows into the chain a <- b <- c through ID_PREDCHOZI.
            db.ExecuteNonQuery("UPDATE CORE_TEST SET ID_PREDCHOZI = " + a + " WHERE ID_TEST = " + b);
            db.ExecuteNonQuery("UPDATE CORE_TEST SET ID_PREDCHOZI = " + b + " WHERE ID_TEST = " + c);
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ID", a);

            // Starting at a, CONNECT BY moves from each row to the row that names it as
            // predecessor. The left join gives id_next 0 only to a row that has no successor, and
            // in this chain that row is c.
            Assert.Equal(c, db.GetLongResult(@"select id_test from (
                    select l.id_test, nvl(l2.id_test, 0) id_next
                    from core_test l
                    left join core_test l2 on l2.id_predchozi = l.id_test
                    start with l.id_test = @ID
                    connect by prior l.id_test = l.id_predchozi
                    )
                    where id_next = 0", pc));
        }

        [Fact]
        public void Procedura_VraciVystupniParametry()
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("aCislo", 21);
            pc.AddString("aText", "ahoj");
            DbParameter popis = pc.AddString("aPopis", null);
            popis.Direction = ParameterDirection.Output;
            // The function fills this parameter with 21 * 2 = 42, and it fills aPopis with 'ahoj'
            // followed by '!'.
            DbParameter vysledek = pc.Add("aVysledek", long.MinValue);
            vysledek.Direction = ParameterDirection.Output;

            db.ExecuteProcedure("core_test_pkg.Zdvoj", pc);

            Assert.Equal(42L, Convert.ToInt64(vysledek.Value));
            Assert.Equal("ahoj!", popis.Value);

            Vloz("smazat");
            ParameterCollection pcBezVystupu = new ParameterCollection(db);
            pcBezVystupu.AddString("aNazev", "smazat");
            // The name is given in upper case here, while the fixture created the function in
            // lower case.
            db.ExecuteProcedure("CORE_TEST_PKG.Smaz", pcBezVystupu);
            Assert.Equal(0, Pocet("smazat"));
        }

        [Fact]
        public void BlokBeginEnd_PlniVystupPodlePoradi()
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("C", 5);
            DbParameter chyba = pc.AddString("Error", null);
            chyba.Direction = ParameterDirection.Output;
            chyba.Size = 2000;
            DbParameter cislo = pc.AddLong("N", null);
            cislo.Direction = ParameterDirection.Output;

            // The block passes @N before @Error, although they were added to the collection in the
            // opposite order. The results show that N gets 5 * 2 = 10 and Error gets the empty
            // text followed by '!'.
            db.ExecuteNonQuery("BEGIN core_test_pkg.Zdvoj(@C, '', @N, @Error); END;", pc);

            Assert.Equal(10L, Convert.ToInt64(cislo.Value));
            Assert.Equal("!", chyba.Value);
        }

        [Fact]
        public void MinValueAPrazdnyRetezec_JsouNull()
        {
            long id = Vloz("null");
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("L", long.MinValue);
            pc.AddDateTime("D", DateTime.MinValue);
            pc.AddString("S", "");
            pc.AddLong("ID", id);
            // long.MinValue, DateTime.MinValue and the empty string are all expected to be stored
            // as NULL, and the count below checks all three in one row.
            db.ExecuteNonQuery("UPDATE CORE_TEST SET ID_PREDCHOZI = @L, PLATNOST = @D, NAZEV = @S WHERE ID_TEST = @ID", pc);

            Assert.Equal(1, db.GetLongResult("SELECT COUNT(*) FROM CORE_TEST WHERE ID_PREDCHOZI IS NULL AND PLATNOST IS NULL AND NAZEV IS NULL AND ID_TEST = " + id));
        }
    }
}
