/*
 * Tests the card state machine in ZajisteniBll against the database reached through Karta.Db, with
 * each test creating its own card through Karta.Nova. Every transition returns the id to use next,
 * and `id` carries it from one step to the following one. The Stav helper first resolves an id
 * through GetActualId, so it always reads the current version of that card. The second test opens
 * a transaction on the shared wrapper, edits the version rows there, and rolls back in a finally
 * block, so the other tests and later runs keep the versions NovaVerze made.
 */
using System;
using System.Linq;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using Services.Tests;
using Xunit;

namespace Kz.Tests
{
    /// <summary>The card's states: lock, release, verify, invalidate, reactivate, end, return, new version; history of a code.</summary>
    [Collection("StandIn")]
    public class StavyTests
    {
        /// <summary>
        /// Resolves the id to the card's current version before loading it, then casts the stored
        /// state id to the StavZajisteni enum.
        /// </summary>
        private static StavZajisteni Stav(long id) => (StavZajisteni)ObjectFactory.GetZajisteni(Karta.Db, ZajisteniBll.GetActualId(Karta.Db, id), "CZ").StavZajisteniId.Value;

        [Fact]
        public void StavovyAutomat_KartyAHistorie()
        {
            var z = Karta.Nova<OstatniZajisteni>(SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, "Stavy");
            DateTime t = DateTime.Now;

            // Zmenit locks the card for this user and task; the returned object is the one checked
            // for the lock.
            var zamcena = ZajisteniBll.Zmenit(Karta.Db, z.Id, Karta.User, Karta.Uloha, t);
            Assert.True(ZajisteniBll.IsLockedFor(zamcena, Karta.User, Karta.Uloha));
            // The same lock, queried with 2 as the user, counts as held by someone else.
            Assert.True(ZajisteniBll.IsLockedForOther(zamcena, 2, Karta.Uloha));
            // Releasing returns the same id, so releasing the lock makes no new version.
            Assert.Equal(z.Id, ZajisteniBll.UvolnitKEditaci(Karta.Db, z.Id, Karta.User, Karta.Uloha, t));
            // The card is reloaded rather than reusing `zamcena`, so the check sees the stored
            // release and not the state of the old object.
            Assert.False(ZajisteniBll.IsLockedForOther(ObjectFactory.GetZajisteni(Karta.Db, z.Id, "CZ"), 2, Karta.Uloha));

            // Each transition returns a nullable id, and `.Value` makes the test fail if none
            // comes back; `id` is reassigned because any step may hand back a different id.
            long id = ZajisteniBll.Overit(Karta.Db, z.Id, Karta.User, Karta.Uloha, t).Value;
            Assert.Equal(StavZajisteni.Overeny, Stav(id));
            id = ZajisteniBll.Zneplatnit(Karta.Db, id, Karta.User, Karta.Uloha, t).Value;
            Assert.Equal(StavZajisteni.ZneplatnenyOvereny, Stav(id));
            id = ZajisteniBll.ZnovuAktivovat(Karta.Db, id, Karta.User, Karta.Uloha, t).Value;
            Assert.Equal(StavZajisteni.Overeny, Stav(id));
            id = ZajisteniBll.Ukoncit(Karta.Db, id, Karta.User, Karta.Uloha, t).Value;
            Assert.Equal(StavZajisteni.Ukonceny, Stav(id));
            id = ZajisteniBll.VratitMeziAktivni(Karta.Db, id, Karta.User, Karta.Uloha, t).Value;
            Assert.Equal(StavZajisteni.Overeny, Stav(id));

            // A new version of a verified card starts again as work in progress, and from then on
            // GetActualId maps the first version's id to it.
            long nova = ZajisteniBll.NovaVerze(Karta.Db, id, Karta.User, Karta.Uloha, t).Value;
            var verze = ObjectFactory.GetZajisteni(Karta.Db, nova, "CZ");
            Assert.Equal(StavZajisteni.Rozpracovany, (StavZajisteni)verze.StavZajisteniId.Value);
            Assert.Equal(nova, ZajisteniBll.GetActualId(Karta.Db, z.Id));
            // Looked up by code, not id: the code's history holds a verified version, so the check
            // is true even though the current version is not verified.
            Assert.True(ZajisteniBll.OverenaVMinulosti(z.KodZajisteni));

            var historie = ZajisteniBll.Get_HistorieZajisteni(Karta.Db, z.KodZajisteni, "CZ");
            // One check each: both versions are listed, no version number repeats, and exactly one
            // row is still open-ended (no HistoriePlatnostDo).
            Assert.True(historie.Count >= 2);
            Assert.Equal(historie.Count, historie.Select(h => h.CisloVerze).Distinct().Count());
            Assert.Single(historie, h => h.HistoriePlatnostDo == null);
        }

        [Fact]
        public void AktualniVerze_VeSpojeniVolajiciho()
        {
            var z = Karta.Nova<OstatniZajisteni>(SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, "Verze ve spojení");
            // The verified id goes straight into NovaVerze, so `nova` is the second version of
            // `z`.
            long nova = ZajisteniBll.NovaVerze(Karta.Db, ZajisteniBll.Overit(Karta.Db, z.Id, Karta.User, Karta.Uloha, DateTime.Now), Karta.User, Karta.Uloha, DateTime.Now).Value;
            var w = ObjectFactory.DbLibWrapper;
            // The UPDATE below runs inside this transaction and is never committed.
            w.BeginTransaction();
            // in the caller's open transaction the first version is current again
            var pc = w.GetParameterCollection();
            pc.AddLong("ID", z.Id);
            pc.AddString("KOD", z.KodZajisteni);
            // For every row with the card's code, the first version is reopened (end set to NULL)
            // and every other version is closed at SYSDATE.
            w.DBLib.ExecuteNonQuery("UPDATE ZAJISTENI SET HISTORIE_PLATNOST_DO = CASE WHEN ID_ZAJISTENI = @ID THEN NULL ELSE SYSDATE END WHERE KOD_ZAJISTENI = @KOD", pc);
            try
            {
                // The read goes through `w`, so it sees the uncommitted update; asking for `nova`
                // and getting `z.Id` back shows the lookup picked the version that is current
                // inside the transaction.
                Assert.Equal(z.Id, ObjectFactory.GetZajisteni(Karta.Db, w, nova, true, "CZ").Id);
            }
            finally
            {
                // Rolling back in finally undoes the UPDATE even when the assertion fails.
                w.RollbackTransaction();
            }
        }

        [Fact]
        public void Zamek_ZamcenaJinymNevraciId()
        {
            var z = Karta.Nova<OstatniZajisteni>(SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, "Zámek");
            // The lock is taken for Karta.User; its result is not needed.
            ZajisteniBll.Zmenit(Karta.Db, z.Id, Karta.User, Karta.Uloha, DateTime.Now);
            // Asking for the lock with user 2 on the locked card gives null instead of an id.
            Assert.Null(ObjectFactory.GetZajisteni(Karta.Db, z.Id, "CZ").Lock(2, Karta.Uloha));
        }
    }
}
