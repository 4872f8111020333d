/*
 * Drives the supervision, review, Basel II and questionnaire services against cards created
 * through Karta. A supervision needs a verified, locked card. OverenaKarta verifies a new
 * apartment and reloads the version Overit returns, and the tests lock it before SetSupervise
 * produces a newer version, found through GetActualId. The Basel II test goes on from the flag to
 * the questionnaire answers, then renders the limits PDF with the XSLT from the web application's
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using Services.Tests;
using Xunit;

namespace Kz.Tests
{
    /// <summary>Appraisal reviews (supervision), revisions, the Basel II flag and questionnaire with its PDF.</summary>
    [Collection("StandIn")]
    public class SupervizeTests
    {
        public SupervizeTests()
        {
            TestUser.EnsureHttpContext();
        }

        private static Nemovitost OverenaKarta(string nazev)
        {
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, nazev);
            // Overit returns the id of the verified card, and that card is loaded as the one to
            // supervise.
            return (Nemovitost)ObjectFactory.GetZajisteni(Karta.Db, ZajisteniBll.Overit(Karta.Db, z.Id, Karta.User, Karta.Uloha, DateTime.Now).Value, "CZ");
        }

        [Fact]
        public void Supervize_NovaVerzeSNovouCenou()
        {
            var z = OverenaKarta("Byt se supervizí");
            // The card is locked by the same user and task before SetSupervise is called on it.
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { z.Id }, Karta.User, Karta.Uloha);

            KartaZajisteniServices.SetSupervise(Karta.Db, z.Id, 501, "SUP/1", DateTime.Today, Karta.User, Karta.Uloha,
                    2000000, 2100000, 1900000, "bez podmínek", 2691, 1, 20, false, "CZ");

            var s = ObjectFactory.GetZajisteni(Karta.Db, ZajisteniBll.GetActualId(Karta.Db, z.Id), "CZ");
            // The supervision stores a new version of the card rather than changing the verified
            // one.
            Assert.NotEqual(z.Id, s.Id);
            Assert.Equal(2000000m, s.NcvCZK);
            // 2 000 000 CZK against 80 000 EUR means the conversion in use gives 25 CZK per EUR.
            Assert.Equal(80000m, s.NcvEUR);
            Assert.Equal(20, s.Diskont);
            var supervize = SupervizeBll.GetSupervizeByIdZajisteni(Karta.Db, s.Id);
            Assert.Equal("Vhodná", Assert.Single(supervize).VhodnostZastavyText);
            Assert.Equal(2000000, SupervizeBll.GetNewestSupervizeByIdZajisteni(Karta.Db, s.Id, "CZ").ObvyklaCena);
        }

        [Fact]
        public void Supervize_BezBudouciCeny()
        {
            var z = OverenaKarta("Byt bez budoucí ceny");
            KartaZajisteniServices.Locks(Karta.Db, new List<long> { z.Id }, Karta.User, Karta.Uloha);
            // A unique document code lets the update below touch only this supervision row.
            string kod = Sql.Unique("SUP/");
            KartaZajisteniServices.SetSupervise(Karta.Db, z.Id, 502, kod, DateTime.Today, Karta.User, Karta.Uloha,
                    2000000, 2100000, 1900000, "bez podmínek", 2691, 1, 20, false, "CZ");
            // Clearing both future-price columns checks that loading tolerates a supervision
            // without them. ObvyklaCenaBudouci comes back null while the usual price stays.
            Sql.Scalar("update SUPERVIZE set OBVYKLA_CENA_BUDOUCI = null, OBVYKLA_CENA_BUDOUCI_MIN = null where KOD_DOKLADU = @k", "k", kod);

            var s = Assert.Single(SupervizeBll.GetSupervizeByIdZajisteni(Karta.Db, ZajisteniBll.GetActualId(Karta.Db, z.Id)));
            Assert.Equal(2000000, s.ObvyklaCena);
            Assert.Null(s.ObvyklaCenaBudouci);
        }

        [Fact]
        public void Review_JedenZaznamNaDoklad()
        {
            var z = Karta.Nova<OstatniZajisteni>(SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, "Revize");
            ReviewBll.SetReview(Karta.Db, z.Id, 700, DateTime.Today.AddDays(-10), Karta.User, "CZ");
            ReviewBll.SetReview(Karta.Db, z.Id, 700, DateTime.Today, Karta.User, "CZ");
            ReviewBll.SetReview(Karta.Db, z.Id, 701, DateTime.Today.AddDays(-30), Karta.User, "CZ");

            var revize = ReviewBll.GetReviewByKodZajisteni(Karta.Db, z.KodZajisteni, "CZ").ToList();
            // The two calls for document 700 keep one record with the later date, and document 701
            // adds the second record, so three calls give two records.
            Assert.Equal(2, revize.Count);
            Assert.Equal(DateTime.Today, revize.Single(r => r.IdDokladu == 700).DatumSupervize);
            Assert.NotNull(ReviewBll.GetNearestReview(Karta.Db, z.KodZajisteni, "CZ"));
        }

        [Fact]
        public void Basel2_PriznakDotaznikVysledekPdf()
        {
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Byt Basel II");
            Basel2Bll.SetBasel2(Karta.Db, z.Id, 9001, "ESS/9001", "INPROCESS", false, Karta.User);
            // The second call for the same document replaces the state and flag rather than adding
            // a record.
            Basel2Bll.SetBasel2(Karta.Db, z.Id, 9001, "ESS/9001", "APPROVED", true, Karta.User);
            var b = Assert.Single(Basel2Bll.GetBasel2ByKodZajisteni(Karta.Db, z.KodZajisteni));
            Assert.True(b.ZajisteniPlniBasel2);
            Assert.Equal("APPROVED", b.StavProcesu);

            TvrdaOtazka.CreateForZajisteni(z.Id);
            var otazky = TvrdaOtazka.GetForZajisteni(z.Id);
            Assert.Equal(3, otazky.Count);
            // The first save answers every question true except the last, which is false, so the
            // result is false. The second save sends only the last answer, as true, and the result
            // turns true, so the earlier answers are kept.
            TvrdaOtazka.SaveAnswers(z.Id, otazky.ToDictionary(o => o.IdOtazka, o => (bool?)(o.IdOtazka != otazky.Last().IdOtazka)), "isor");
            Assert.False(TvrdaOtazka.GetResult(z.Id));
            TvrdaOtazka.SaveAnswers(z.Id, new Dictionary<long, bool?> { { otazky.Last().IdOtazka, true } }, "isor");
            Assert.True(TvrdaOtazka.GetResult(z.Id));

            var pdf = new MemoryStream();
            BaselIIPdf.ExportLimits(pdf, z.Id, null, Karta.Db, Path.Combine(StandInServer.Root, "web", "app", "KartaZajisteni", "xslt", "Limit.xslt"), "isor", "CZ");
            // A PDF file starts with the four ASCII bytes "%PDF".
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf.ToArray(), 0, 4));
        }
    }
}
