/*
 * Integration tests run against a real database through a shared DbFixture wrapper. They cover
 * saving, loading and listing a test entity, rejecting a record that lacks a required property,
 * loading a missing id, writing an inheritance hierarchy into one table per level, and building
 * DataFilter where and order clauses. Each test creates its own rows and does not delete them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using NORSATIX.Isor.Common.Data;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one after another, so these tests never hit the
    /// shared database at the same time.
    /// </summary>
    [Collection("db")]
    public class EntitaTests
    {
        private readonly DbFixture db;

        public EntitaTests(DbFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void EntitaSeVlozi_Nacte_Zmeni_AVypise()
        {
            // The timestamp has seconds, so the round trip checks that stored dates keep their
            // time part.
            TestEntita nova = new TestEntita(db.Wrapper) { Nazev = "Zástava", Castka = 12.5m, Platnost = new DateTime(2024, 3, 5, 14, 7, 9), Priznak = true };
            long id = nova.Uloz();
            Assert.True(id > 0, nova.ErrorInfo);

            TestEntita nactena = new TestEntita(db.Wrapper, id);
            Assert.True(nactena.IsLoaded, nactena.ErrorInfo);
            Assert.Equal("Zástava", nactena.Nazev);
            Assert.Equal(12.5m, nactena.Castka);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), nactena.Platnost);
            Assert.True(nactena.Priznak);
            Assert.True(nactena.IsActive);

            nactena.Nazev = "Zástava 2";
            // Saving a null amount must write a database null; the list query below checks it with
            // Assert.Null.
            nactena.Castka = null;
            Assert.Equal(id, nactena.Uloz());

            // The filter uses the alias t, so it has to match the alias in the entity's select.
            List<TestEntita> seznam = ZakladniEntita.GetObjectList<TestEntita>(null, db.Wrapper, () => new TestEntita(db.Wrapper), "t.ID_TEST = " + id, null);
            Assert.Single(seznam);
            Assert.Equal(id, seznam[0].Id);
            Assert.Equal("Zástava 2", seznam[0].Nazev);
            Assert.Null(seznam[0].Castka);
        }

        [Fact]
        public void ChybejiciPovinnaVlastnost_SeNeulozi()
        {
            // The row count is read first so the test can prove the failed save wrote nothing.
            long pocet = db.Wrapper.DBLib.GetLongResult("SELECT COUNT(*) FROM CORE_TEST");
            TestEntita entita = new TestEntita(db.Wrapper) { Castka = 1m };

            // A failed validation makes Uloz return 0 instead of an id.
            Assert.Equal(0, entita.Uloz());
            Assert.False(entita.IsValid.Value);
            Assert.Contains("Povinný atribut 'Nazev' nebyl zadán.", entita.ValidationInfo);
            Assert.Equal(pocet, db.Wrapper.DBLib.GetLongResult("SELECT COUNT(*) FROM CORE_TEST"));
        }

        [Fact]
        public void NeexistujiciZaznam_NeniNacten()
        {
            // The id is negative, so no row can match and loading fails.
            TestEntita entita = new TestEntita(db.Wrapper, -5);

            Assert.False(entita.IsLoaded);
            Assert.Contains("not loaded", entita.ErrorInfo);
        }

        [Fact]
        public void Hierarchie_UkladaKazdouUrovenDoSveTabulky()
        {
            TestOdvozeny objekt = new TestOdvozeny { Kod = "K1", Poznamka = "první" };
            // An id of 0 makes InsertOrUpdateRecord insert; passing the returned id again updates
            // the same rows.
            long id = db.Wrapper.InsertOrUpdateRecord(typeof(TestZaklad), objekt, 0, false);

            objekt.Poznamka = "druhá";
            Assert.Equal(id, db.Wrapper.InsertOrUpdateRecord(typeof(TestZaklad), objekt, id, false));

            Assert.Equal("K1", db.Wrapper.DBLib.GetResult("SELECT KOD FROM CORE_TEST_BASE WHERE ID = " + id));
            Assert.Equal("druhá", db.Wrapper.DBLib.GetResult("SELECT POZNAMKA FROM CORE_TEST_DERIVED WHERE ID = " + id));
        }

        [Fact]
        public void DataFilter_SestaviAProvedeFiltr()
        {
            DateTime den = new DateTime(2023, 6, 1, 10, 30, 0);
            // The apostrophe tests quote escaping in w_EQUAL. Row c has another name, so the name
            // filter drops it. Row b is two hours later, so the descending order gives b before a.
            long a = new TestEntita(db.Wrapper) { Nazev = "Filtr O'Neil", Platnost = den }.Uloz();
            long b = new TestEntita(db.Wrapper) { Nazev = "Filtr O'Neil", Platnost = den.AddHours(2) }.Uloz();
            long c = new TestEntita(db.Wrapper) { Nazev = "Filtr jiný", Platnost = den }.Uloz();

            DataFilter filter = new DataFilter(db.Wrapper);
            filter.w_EQUAL("t.NAZEV", "Filtr O'Neil");
            filter.w_AND();
            filter.w_BETWEEN("t.PLATNOST", den.AddMinutes(-1), den.AddHours(3));
            filter.w_AND();
            filter.w_IN("t.ID_TEST", new List<long> { a, b, c });
            filter.o_DESC("t.PLATNOST");

            List<TestEntita> seznam = ZakladniEntita.GetObjectList<TestEntita>(null, db.Wrapper, () => new TestEntita(db.Wrapper), filter.Where, filter.Order);

            Assert.Equal(new[] { b, a }, seznam.ConvertAll(x => x.Id).ToArray());
        }

        [Fact]
        public void DataFilter_CisloZapiseSTeckouIVCeskeKulture()
        {
            CultureInfo puvodni = Thread.CurrentThread.CurrentCulture;
            // Czech culture writes 12.5 as "12,5", so this shows the filter formats numbers with
            // the invariant dot.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                DataFilter filter = new DataFilter(db.Wrapper);
                filter.w_EQUAL("t.CASTKA", 12.5m);
                Assert.Contains(" 12.5 ", filter.Where);
            }
            finally
            {
                // The culture is restored in finally so a failed assert does not change culture
                // for later tests on this thread.
                Thread.CurrentThread.CurrentCulture = puvodni;
            }
        }

        [Fact]
        public void DataFilter_OdstraniZakazaneSlovoVKazdeVelikostiPismen()
        {
            // Removing the inner "drop" leaves "DROP", so the empty result shows that removal
            // repeats and ignores letter case.
            Assert.Equal("", new DataFilter(db.Wrapper).MakeSafeString("DRdropOP"));
        }
    }
}
