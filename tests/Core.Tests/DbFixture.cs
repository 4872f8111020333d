/*
 * Sets up the database objects the Core tests run against and maps test entity classes onto them.
 * The constructor clears any leftovers and rebuilds the tables, the view, the sequence and a
 * schema holding the zdvoj and smaz functions. Only after that does it fetch the DBLib_Wrapper
 * that the tests take their DBLib from. Dispose removes the same objects again.
 */
using System;
using Services.Tests;
using NORSATIX.Isor.Common.Data;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// Test tables, sequence and package function in the database db/setup made (created here, dropped at the end).
    /// </summary>
    public class DbFixture : IDisposable
    {
        public DBLib_Wrapper Wrapper { get; private set; }

        public DbFixture()
        {
            // Dropping everything first lets a rerun start with empty tables and a sequence that
            // begins again at 1. The view is dropped before the tables because it selects from
            // CORE_TEST. Function zdvoj returns aCislo * 2 and aText followed by '!' as its two
            // out parameters, and smaz deletes the rows with the given NAZEV.
            Sql.Scalar(@"
                drop schema if exists core_test_pkg cascade;
                drop view if exists CORE_TEST_VW;
                drop table if exists CORE_TEST, CORE_TEST_BASE, CORE_TEST_DERIVED;
                drop sequence if exists CORE_TEST_SEQ;
                create table CORE_TEST (ID_TEST bigint primary key, NAZEV varchar(100), CASTKA numeric(18,2), PLATNOST timestamp,
                  PRIZNAK integer, ID_PREDCHOZI bigint, ISACTIVE integer not null, LASTMODIFIED timestamp);
                create view CORE_TEST_VW as select * from CORE_TEST;
                create table CORE_TEST_BASE (ID bigint primary key, KOD varchar(20), ISACTIVE integer, LASTMODIFIED timestamp);
                create table CORE_TEST_DERIVED (ID bigint primary key, POZNAMKA varchar(100));
                create sequence CORE_TEST_SEQ;
                create schema core_test_pkg;
                create function core_test_pkg.zdvoj(aCislo bigint, aText varchar, out aVysledek bigint, out aPopis varchar)
                  language sql as 'select aCislo * 2, aText || ''!''';
                create function core_test_pkg.smaz(aNazev varchar) returns void
                  language sql as 'delete from CORE_TEST where NAZEV = aNazev';");
            Wrapper = DataHelper.GetDbLibWrapper(Modul.KZ);
        }

        public void Dispose()
        {
            Sql.Scalar(@"drop schema if exists core_test_pkg cascade; drop view if exists CORE_TEST_VW;
                   drop table if exists CORE_TEST, CORE_TEST_BASE, CORE_TEST_DERIVED; drop sequence if exists CORE_TEST_SEQ;");
        }
    }

    /// <summary>
    /// xUnit creates a single DbFixture for all classes marked with Collection("db"): it is built
    /// before the first of them runs and disposed after the last, and tests within the collection
    /// do not run in parallel.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture> { }

    /// <summary>
    /// Entita ulozena v CORE_TEST, nacitana z pohledu CORE_TEST_VW
    /// </summary>
    [MapTable("CORE_TEST_VW", "ID_TEST")]
    [MapTableLoadList("CORE_TEST_VW", "ID_TEST")]
    public class TestEntita : ZakladniEntita
    {
        /// <summary>
        /// This field backs Nazev so that its setter can raise the inherited mIsChanged flag; the
        /// other mapped properties are plain auto-properties.
        /// </summary>
        private string nazev;

        [MandatoryProperty]
        [MapColumn("NAZEV")]
        public string Nazev { get { return nazev; } set { mIsChanged = true; nazev = value; } }

        [MapColumn("CASTKA")]
        public decimal? Castka { get; set; }

        [MapColumn("PLATNOST")]
        public DateTime? Platnost { get; set; }

        [MapColumn("PRIZNAK")]
        public bool Priznak { get; set; }

        public TestEntita(DBLib_Wrapper db) : base(db, "CZ") { }

        public TestEntita(DBLib_Wrapper db, long id) : base(db, "CZ", id) { }

        public long Uloz() { return SaveToSingleTable(); }
    }

    [MapTable("CORE_TEST_BASE", "ID")]
    public class TestZaklad
    {
        [MapColumn("KOD")]
        public string Kod { get; set; }
    }

    /// <summary>
    /// TestOdvozeny inherits Kod from TestZaklad but maps to a table of its own, and both tables
    /// use ID as the key.
    /// </summary>
    [MapTable("CORE_TEST_DERIVED", "ID")]
    public class TestOdvozeny : TestZaklad
    {
        [MapColumn("POZNAMKA")]
        public string Poznamka { get; set; }
    }
}
