/*
 * Tests of real-estate cards and related data: cadastre checks of parcels, the duplicate report
 * with its mail, discount rates, the insurance payment plan and vault envelopes in the DMS. Cards
 * and partners come from the Karta helpers. Results are read back through separate getters or
 * counted with direct SQL. An HttpContext is ensured for each test because the services read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using Services.Tests;
using Xunit;

namespace Kz.Tests
{
    /// <summary>Real estates (cadastre check, duplicate report), discount rates, insurance premium plan, vault items in the DMS.</summary>
    [Collection("StandIn")]
    public class MajetekTests
    {
        public MajetekTests()
        {
            TestUser.EnsureHttpContext();
        }

        [Fact]
        public void OvereniVKatastru_StavParcel()
        {
            // KN_PARCELA (db/30_kz.sql): 123/4 in Nové Město once, 700/1 in Vinohrady twice, 999 nowhere
            var n = Karta.NovaNemovitost(2531, "123/4", "999");
            var n2 = Karta.NovaNemovitost(2532, "700/1");

            // Each CheckInCadastre call returns the card's ownership sheets with a status on every
            // parcel. Both cards' results are merged so the three cases can be compared in one
            // dictionary.
            var listy = NemovitostBll.CheckInCadastre(Karta.Db, n.Id, n.ListyVlastnictvi).Concat(NemovitostBll.CheckInCadastre(Karta.Db, n2.Id, n2.ListyVlastnictvi));

            var stav = listy.SelectMany(l => l.Polozky).ToDictionary(p => p.CisloParcely, p => p.StavOvereniParcely);
            Assert.Equal("V", stav["123/4"]);
            Assert.Equal("I", stav["999"]);
            Assert.Equal("M", stav["700/1"]);
            // The status is also stored on the card, not only returned: a fresh load shows V.
            var ulozene = ((Nemovitost)ObjectFactory.GetZajisteni(Karta.Db, n.Id, "CZ")).ListyVlastnictvi.Single().Polozky;
            Assert.Equal("V", ulozene.Single(p => p.CisloParcely == "123/4").StavOvereniParcely);
        }

        [Fact]
        public void OvereniVKatastru_DilVelkymiPismeny()
        {
            // KN_PARCELA: 1500 díl 2 in Město Brno
            var n = Karta.NovaNemovitost(2533, "1500 DÍL 2");
            // The parcel is given in upper case as "1500 DÍL 2" and still matches the cadastre
            // row, so the comparison ignores case.
            var polozka = NemovitostBll.CheckInCadastre(Karta.Db, n.Id, n.ListyVlastnictvi).Single().Polozky.Single();
            Assert.Equal("V", polozka.StavOvereniParcely);
        }

        [Fact]
        public void PolozkyListu_VyrazenaMezitimSeUlozi()
        {
            var lv = Karta.NovaNemovitost(2531, "123/4").ListyVlastnictvi.Single();
            // another save retired the parcel in the meantime; this one still lists it
            NemovitostDetailPolozka.Save(Karta.Db, lv.Id, new List<NemovitostDetailPolozka>(), false);
            NemovitostDetailPolozka.Save(Karta.Db, lv.Id, lv.Polozky, false);
            Assert.Equal("123/4", NemovitostDetailPolozka.GetList(Karta.Db, ObjectFactory.DbLibWrapper, lv.Id, TypNemovitosti.Vsechny).Single().CisloParcely);
        }

        [Fact]
        public void Duplicity_ReportAMail()
        {
            // A random parcel number keeps cards from earlier runs out of this pair of duplicates.
            string parcela = new Random().Next(10000, 99999) + "/2";
            var a = Karta.NovaNemovitost(2533, parcela);
            var b = Karta.NovaNemovitost(2533, "1/1", parcela);
            // The mail table accumulates across runs, so the count is taken before the report and
            // compared as +1 after it.
            long maily = Sql.Long("select count(*) from MAIL_MAILTO where MAILTO = 'kz-report@localhost'");

            DuplicationFinder.GenerateReport(Karta.Db, ObjectFactory.DbLibWrapper, "http://localhost", "isor", "CZ");

            var report = ReportDuplicityBll.GetActualList(ObjectFactory.DbLibWrapper);
            var radek = report.Single(r => r.KodZajisteni == a.KodZajisteni);
            // Card b shares the parcel with card a, so a's report row lists b among its
            // duplicates.
            Assert.Contains(ReportDuplicityBll.GetDuplicities(ObjectFactory.DbLibWrapper, radek.Id), d => d.KodZajisteni == b.KodZajisteni);
            Assert.Equal(maily + 1, Sql.Long("select count(*) from MAIL_MAILTO where MAILTO = 'kz-report@localhost'"));
        }

        [Fact]
        public void DiskontniSazby_PlatneAUlozeni()
        {
            long typ = (long)SkupinyZajisteni_Typy.M_GARAZ;
            var platne = Ciselnik_DiskontniSazby.GetPlatne(ObjectFactory.DbLibWrapper);
            var uloz = platne.Rows.Cast<DataRow>().Select(r => new DiskontniSazba
            {
                IdTypZajisteni = Convert.ToInt64(r["ID_TYPZAJISTENI"]), RateAa = Convert.ToInt32(r["ANO_ANO"]), RateAn = Convert.ToInt32(r["ANO_NE"]),
                RateNa = Convert.ToInt32(r["NE_ANO"]), RateNn = Convert.ToInt32(r["NE_NE"])
            }).ToList();
            int nova = uloz.Single(s => s.IdTypZajisteni == typ).RateNn + 1;
            // Every currently valid rate is copied back unchanged except the garage type, whose
            // NE_NE rate rises by one.
            uloz = uloz.Select(s => s.IdTypZajisteni == typ ? new DiskontniSazba { IdTypZajisteni = typ, RateAa = s.RateAa, RateAn = s.RateAn, RateNa = s.RateNa, RateNn = nova } : s).ToList();

            Ciselnik_DiskontniSazby.Save(ObjectFactory.DbLibWrapper, uloz, "isor");

            // GetDiskont(typ, 0, 0) returning the raised NE_NE value ties the 0/0 arguments to
            // that column. An argument of −1 gives null.
            Assert.Equal(nova, Ciselnik_DiskontniSazby.GetDiskont(ObjectFactory.DbLibWrapper, typ, 0, 0));
            Assert.Null(Ciselnik_DiskontniSazby.GetDiskont(ObjectFactory.DbLibWrapper, typ, -1, 0));
            // Exactly one valid row remains for the type, so the save closed the previous rate
            // instead of adding a second valid one.
            Assert.Equal(1, Sql.Long("select count(*) from DISKONT_SAZBY where ID_TYPZAJISTENI = @t and now() between PLATNOST_OD and PLATNOST_DO", "t", typ));
        }

        [Fact]
        public void Pojistne_PlanPlateb()
        {
            var z = Karta.Nova<OstatniZajisteni>(SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, "Pojistné");
            var od = new DateTime(2026, 1, 15);
            // A quarterly plan from 2026-01-15 up to a year later yields four dates: 15 January,
            // April, July and October.
            var plan = Pojistne.GenerateItems(new List<Pojistne>(), od, false, od.AddYears(1), PojistnePeriodicita.Quarterly);
            plan.ForEach(p => p.ZajisteniId = z.Id);
            Pojistne.Save(Karta.Db, plan);

            var ulozene = Pojistne.GetAll(z.Id);
            Assert.Equal(new[] { od, od.AddMonths(3), od.AddMonths(6), od.AddMonths(9) }, ulozene.Select(p => p.Vygenerovano));

            ulozene[3].Zaplaceno = 1;
            // The fourth item is marked paid, and the plan is regenerated from a month later with
            // true. The paid October item stays active once, and every saved, unpaid item after
            // the new start is set to IsActive 0.
            var posun = Pojistne.GenerateItems(ulozene, od.AddMonths(1), true, od.AddYears(1), PojistnePeriodicita.Quarterly);
            Assert.Equal(1, posun.Count(p => p.Vygenerovano == od.AddMonths(9) && p.IsActive == 1));
            Assert.All(posun.Where(p => p.Vygenerovano > od.AddMonths(1) && p.IdPojistne.HasValue && p.Zaplaceno == null), p => Assert.Equal(0, p.IsActive));
        }

        [Fact]
        public void Trezor_ObalkaVDms()
        {
            long partner = Karta.NovyPartner("Klient trezoru a.s.", Karta.NoveIco());
            var z = Karta.Nova<OstatniZajisteni>(SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, "Trezor");
            var t = new TrezorItem(Karta.Db, ObjectFactory.DbLibWrapper, "CZ")
            {
                ZajisteniID = z.Id, IDKZ = z.IDKZString, PartnerID = partner, Partner = "Klient trezoru a.s.", Segment = "KORP",
                Popis = "Zástavní smlouva", AuthorUserID = Karta.User
            };
            // Save returns the new vault item id, compared with the stored list below.
            long id = t.Save("isor");
            // the signed-in user the frame reads (Authentication.GetCurrentUserCutAuthName)
            System.Web.HttpContext.Current.User = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity("isor"), new string[0]);

            // Continue files the envelope in the DMS. The document code it receives starts with
            // MSL, and the stored item keeps the same DMS document id.
            Assert.True(t.Continue(new TestUser(), z));
            Assert.StartsWith("MSL", t.KodDokladuDMS);
            Assert.NotEmpty(t.DMS_GetList());
            var ulozena = TrezorItem.GetList(Karta.Db, ObjectFactory.DbLibWrapper, z.Id);
            Assert.Equal(id, Assert.Single(ulozena).IdTrezorItem);
            Assert.Equal(t.DmsDocumentId, ulozena[0].DmsDocumentId);

            // a cancelled envelope leaves the card's list
            Assert.True(t.Cancel("isor"));
            Assert.False(TrezorItem.ExistTrezorItems(ObjectFactory.DbLibWrapper, z.Id));
        }
    }
}
