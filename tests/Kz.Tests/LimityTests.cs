/*
 * Tests that push ESS limits and debtors onto collateral cards through KartaZajisteniServices and
 * LimitDluznikBll, then read the card back to check HRL and ARV in CZK and EUR. Each test creates
 * its own card and partner through the Karta helpers, with a random ESS limit id, so repeated runs
 * on the shared StandIn data do not collide. A card is locked before each SetCollLimits or
 * DelCollLimits. Each call returns the id of the resulting card version in
 * seznamAktualnichIdZajisteni, and that id is locked again before the next change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Common;
using Services.Tests;
using Xunit;

namespace Kz.Tests
{
    /// <summary>Limits and debtors pushed from ESS onto locked cards: HRL and ARV recomputed in CZK and in EUR (rate 25).</summary>
    [Collection("StandIn")]
    public class LimityTests
    {
        public LimityTests()
        {
            // xUnit builds a new instance for each test, so every test gets an HttpContext before
            // it touches the card services.
            TestUser.EnsureHttpContext();
        }

        /// <summary>
        /// Builds one limit-debtor row for the given card, partner and ESS limit id. The amount and
        /// its CZK value are hrl + 100000, so the HRL part is always 100000 below the limit amount.
        /// For example, hrl 300000 gives an amount of 400000. The ESS UID is the limit id plus one.
        /// </summary>
        private static LimitDluznik Limit(long idZajisteni, long idPartner, long idLimituEss, decimal hrl)
        {
            var ld = ObjectFactory.Get<LimitDluznik>(Karta.Db, ObjectFactory.DbLibWrapper, "CZ");
            ld.ZajisteniId = idZajisteni;
            ld.IdPartner = idPartner;
            ld.IdLimitu = idLimituEss;
            ld.LimitIdEss = idLimituEss;
            ld.LimitUidEss = idLimituEss + 1;
            ld.IdProcesu = 1;
            ld.LimitIdProduktu = 10;
            ld.StavLimitu = "A";
            ld.LimitNazevProduktu = "Investiční úvěr";
            ld.Castka = hrl + 100000;
            ld.MenaKod = "CZK";
            ld.Maturita = "31.12.2030";
            ld.HodnotaCZK = hrl + 100000;
            ld.HrlCzk = hrl;
            ld.KodProcesu = "ESS/2026/1";
            ld.EssFolderCode = "ESS/2026/1";
            // Validity starts a day back, so the row already counts as valid when the card is read
            // at DateTime.Now.
            ld.PlatnostOd = DateTime.Now.AddDays(-1);
            ld.PlatnostDo = new DateTime(2999, 1, 1);
            return ld;
        }

        [Fact]
        public void NastavitASmazatLimity_PrepocetHrlArv()
        {
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Byt s limity");
            long dluznik = Karta.NovyPartner("Dlužník a.s.", Karta.NoveIco());
            long idLimituEss = new Random().Next(100000, 999999);
            // A successful lock returns a null ReturnValue.
            Assert.Null(KartaZajisteniServices.Locks(Karta.Db, new List<long> { z.Id }, Karta.User, Karta.Uloha).ReturnValue);

            var ret = KartaZajisteniServices.SetCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, 1, "ESS/2026/1", Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluznici> { new CollLimitsZajisteniLimityDluznici { IdZajisteni = z.Id, LimityDluznici = new List<LimitDluznik> { Limit(z.Id, dluznik, idLimituEss, 300000) } } }, "CZ");

            long id = ret.seznamAktualnichIdZajisteni.Single();
            var s = ObjectFactory.GetZajisteni(Karta.Db, id, "CZ");
            // Worked with rate 25: HRL 300000 CZK / 25 = 12000 EUR. The ARV is 1000000 − 300000 =
            // 700000 CZK, and 700000 / 25 = 28000 EUR.
            Assert.Equal(300000m, s.HrlCZK);
            Assert.Equal(12000m, s.HrlEUR);
            Assert.Equal(700000m, s.ArvCZK);
            Assert.Equal(28000m, s.ArvEUR);
            var limity = LimitDluznikBll.GetLimityDluzniciByIdZajisteni(Karta.Db, id, false, "CZ").ToList();
            Assert.Equal(dluznik, Assert.Single(limity).IdPartner);
            Assert.Equal(12000m, limity[0].HrlEur);

            // The limits are now on the new version, so that version must be locked before the
            // delete call.
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { id }, Karta.User, Karta.Uloha);
            ret = KartaZajisteniServices.DelCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluzniciSimple> { new CollLimitsZajisteniLimityDluzniciSimple { IdZajisteni = id, LimityDluznici = new List<long> { limity[0].Id } } }, "CZ");

            Assert.Null(ret.ReturnValue);
            var bezLimitu = ObjectFactory.GetZajisteni(Karta.Db, ret.seznamAktualnichIdZajisteni.Single(), "CZ");
            // With the only limit removed, HRL drops to 0 and ARV returns to the full 1000000.
            Assert.Equal(0m, bezLimitu.HrlCZK);
            Assert.Equal(1000000m, bezLimitu.ArvCZK);
            Assert.Empty(LimitDluznikBll.GetLimityDluzniciByIdZajisteni(Karta.Db, bezLimitu.Id, false, "CZ"));
            // Read with the third argument true, the version that held the limit still returns
            // that one limit row, with PlatnostDo set.
            Assert.NotNull(Assert.Single(LimitDluznikBll.GetLimityDluzniciByIdZajisteni(Karta.Db, id, true, "CZ")).PlatnostDo);
        }

        [Fact]
        public void NastavitASmazatLimity_IdStarsiVerze()
        {
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Byt ze starší verze");
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { z.Id }, Karta.User, Karta.Uloha);
            // An empty debtor list still produces a new version. Its id is kept and locked, while
            // z.Id stays the id of the earlier version.
            long id = KartaZajisteniServices.SetCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, 1, "ESS/2026/1", Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluznici> { new CollLimitsZajisteniLimityDluznici { IdZajisteni = z.Id, LimityDluznici = new List<LimitDluznik>() } }, "CZ").seznamAktualnichIdZajisteni.Single();
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { id }, Karta.User, Karta.Uloha);

            // z.Id is now the older version's id
            id = KartaZajisteniServices.SetCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, 1, "ESS/2026/1", Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluznici> { new CollLimitsZajisteniLimityDluznici { IdZajisteni = z.Id, LimityDluznici = new List<LimitDluznik> { Limit(id, Karta.NovyPartner("Dlužník verze a.s.", Karta.NoveIco()), new Random().Next(100000, 999999), 300000) } } }, "CZ").seznamAktualnichIdZajisteni.Single();
            // The limit was built with the current version id but sent under the earlier z.Id. The
            // HRL of 300000 on the returned version shows the service resolved z.Id to the current
            // card.
            Assert.Equal(300000m, ObjectFactory.GetZajisteni(Karta.Db, id, "CZ").HrlCZK);
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { id }, Karta.User, Karta.Uloha);
            // The delete is also addressed by the earlier z.Id, with the limit row id read from
            // the current version.
            var ret = KartaZajisteniServices.DelCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluzniciSimple> { new CollLimitsZajisteniLimityDluzniciSimple { IdZajisteni = z.Id, LimityDluznici = new List<long> { LimitDluznikBll.GetLimityDluzniciByIdZajisteni(Karta.Db, id, false, "CZ").Single().Id } } }, "CZ");

            Assert.Equal(0m, ObjectFactory.GetZajisteni(Karta.Db, ret.seznamAktualnichIdZajisteni.Single(), "CZ").HrlCZK);
        }

        [Fact]
        public void OvereneKartyPodleLimitu()
        {
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Byt k limitu");
            long idLimituEss = new Random().Next(100000, 999999);
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { z.Id }, Karta.User, Karta.Uloha);
            var ret = KartaZajisteniServices.SetCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, 1, "ESS/2026/1", Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluznici> { new CollLimitsZajisteniLimityDluznici { IdZajisteni = z.Id, LimityDluznici = new List<LimitDluznik> { Limit(z.Id, Karta.NovyPartner("Dlužník k limitu a.s.", Karta.NoveIco()), idLimituEss, 100000) } } }, "CZ");
            // Overit verifies the card and returns the id of the verified version.
            long id = ZajisteniBll.Overit(Karta.Db, ret.seznamAktualnichIdZajisteni.Single(), Karta.User, Karta.Uloha, DateTime.Now).Value;

            Assert.Equal(id, Assert.Single(ZajisteniBll.GetSeznamZajisteniByLimitId(Karta.Db, idLimituEss, DateTime.Now)).Id);
            // Only the verified card carrying this ESS limit id is found. An id seven higher,
            // never used, finds nothing.
            Assert.Empty(ZajisteniBll.GetSeznamZajisteniByLimitId(Karta.Db, idLimituEss + 7, DateTime.Now));
        }

        [Fact]
        public void ZapisZEss_NoveVerzeBalikem()
        {
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Byt z ESS");
            long dluznik = Karta.NovyPartner("Dlužník ESS a.s.", Karta.NoveIco());
            long idLimituEss = new Random().Next(100000, 999999);
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { z.Id }, Karta.User, Karta.Uloha);
            var ret = KartaZajisteniServices.SetCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, 1, "ESS/2026/1", Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluznici> { new CollLimitsZajisteniLimityDluznici { IdZajisteni = z.Id, LimityDluznici = new List<LimitDluznik> { Limit(z.Id, dluznik, idLimituEss, 100000) } } }, "CZ");
            long id = ZajisteniBll.Overit(Karta.Db, ret.seznamAktualnichIdZajisteni.Single(), Karta.User, Karta.Uloha, DateTime.Now).Value;
            // The old limit row id and the version number are taken from the verified card before
            // the ESS write replaces them.
            long stary = LimitDluznikBll.GetLimityDluzniciByIdZajisteni(Karta.Db, id, false, "CZ").Single().Id;
            int verze = ObjectFactory.GetZajisteni(Karta.Db, id, "CZ").CisloVerze.Value;

            // In one call, this closes the old limit row and adds a replacement with ESS id + 2
            // and HRL 250000. The dictionary entry for the card is "Y".
            LimitDluznikBll.ZapisLimituDluznikuZESS(ObjectFactory.DbLibWrapper.DBLib, Karta.Db, Karta.User, new List<long> { id },
                new List<CollLimitsZajisteniLimityDluzniciSimple> { new CollLimitsZajisteniLimityDluzniciSimple { IdZajisteni = id, LimityDluznici = new List<long> { stary } } },
                new List<CollLimitsZajisteniLimityDluznici> { new CollLimitsZajisteniLimityDluznici { IdZajisteni = id, LimityDluznici = new List<LimitDluznik> { Limit(id, dluznik, idLimituEss + 2, 250000) } } },
                new Dictionary<long, string> { { id, "Y" } }, "CZ");

            // validity is compared in whole seconds (Oracle DATE): the closed limit ends within this second
            System.Threading.Thread.Sleep(1100);
            long aktualni = ZajisteniBll.GetActualId(Karta.Db, id);
            var s = ObjectFactory.GetZajisteni(Karta.Db, aktualni, "CZ");
            // The version number advances by two, yet the card stays verified.
            Assert.Equal(verze + 2, s.CisloVerze);
            Assert.Equal((int)StavZajisteni.Overeny, s.StavZajisteniId);
            // Worked with rate 25: ARV 1000000 − 250000 = 750000 CZK, and 750000 / 25 = 30000 EUR.
            // The card also reports DrawingLimit true after this write.
            Assert.Equal(250000m, s.HrlCZK);
            Assert.Equal(750000m, s.ArvCZK);
            Assert.Equal(30000m, s.ArvEUR);
            Assert.True(s.DrawingLimit);
            var limity = LimitDluznikBll.GetLimityDluzniciByIdZajisteni(Karta.Db, aktualni, false, "CZ").ToList();
            Assert.Equal(idLimituEss + 2, Assert.Single(limity).IdLimitu);
        }

        [Fact]
        public void KzLimit_UlozitZmenitUlozit_ZustavaPlatny()
        {
            var z = Karta.Nova<OstatniZajisteni>(SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, "Karta s KZ limitem");
            // A Basel II limit saved, renamed and saved again must still be a single row for the
            // card, carrying the second name.
            var limit = new NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit(z.Id, null, null) { Nazev = "KZ limit", Castka = 100000 };
            limit.Save("isor");
            limit.Nazev = "KZ limit 2";
            limit.Save("isor");
            Assert.Equal("KZ limit 2", Assert.Single(NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit.GetForZajisteni(z.Id)).Nazev);
        }

        [Fact]
        public void NastavitLimity_NezamcenaKartaVraciChybu()
        {
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Nezamčený byt");
            // Without a lock, the service returns "ERROR" and no list of current ids, instead of
            // creating a version.
            var ret = KartaZajisteniServices.SetCollLimits(ObjectFactory.DbLibWrapper, Karta.Db, 1, "ESS/2026/1", Karta.User, Karta.Uloha,
                new List<CollLimitsZajisteniLimityDluznici> { new CollLimitsZajisteniLimityDluznici { IdZajisteni = z.Id, LimityDluznici = new List<LimitDluznik>() } }, "CZ");
            Assert.Equal("ERROR", ret.ReturnValue);
            Assert.Null(ret.seznamAktualnichIdZajisteni);
        }
    }
}
