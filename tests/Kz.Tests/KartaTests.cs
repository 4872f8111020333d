/*
 * Exercises the card lifecycle for one type of each collateral group, and the card filter. The
 * theory creates a card of the class given in Skupiny through Karta.Nova and fills group-specific
 * required fields through Povinne. It then edits and saves the card again and finds it by type and
 * code. The two facts check a filter that combines provider, type and a code wildcard, and the
 * behaviour of an empty filter. Cards and partners accumulate in the database, so the assertions
 * rely on unique codes and fresh IC numbers rather than on counts of all cards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using Services.Tests;
using Xunit;

namespace Kz.Tests
{
    /// <summary>Collateral cards of every group: create, load, update, find through the card filter.</summary>
    [Collection("StandIn")]
    public class KartaTests
    {
        public KartaTests()
        {
            // xUnit creates a new instance for each test, so every test starts with the request
            // context in place.
            TestUser.EnsureHttpContext();
        }

        /// <summary>
        /// Each row is a group, one type of that group, and the card class ObjectFactory is
        /// expected to produce for it.
        /// </summary>
        public static IEnumerable<object[]> Skupiny => new[]
        {
            new object[] { SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, typeof(Nemovitost) },
            new object[] { SkupinyZajisteni.Movitost, SkupinyZajisteni_Typy.M_OSOBNI_AUTOMOBIL, typeof(Movitost) },
            new object[] { SkupinyZajisteni.ZarukaRuceni, SkupinyZajisteni_Typy.BZ_CSOB_5, typeof(BankovniZaruka) },
            new object[] { SkupinyZajisteni.FinancniZajisteni, SkupinyZajisteni_Typy.CASTKA_PENEZNI_UCET, typeof(FinancniZajisteniUcet) },
            new object[] { SkupinyZajisteni.Pojisteni, SkupinyZajisteni_Typy.POJIST_ZIVOTNI_POJ, typeof(Pojisteni) },
            new object[] { SkupinyZajisteni.Pohledavka, SkupinyZajisteni_Typy.P_POHLEDAVKA, typeof(Pohledavka) },
            new object[] { SkupinyZajisteni.Smenka, SkupinyZajisteni_Typy.S_OBCHODNI, typeof(Smenka) },
            new object[] { SkupinyZajisteni.Ostatni, SkupinyZajisteni_Typy.OSTATNI, typeof(OstatniZajisteni) },
        };

        /// <summary>The fields each card class requires before it saves.</summary>
        private static void Povinne(Zajisteni z)
        {
            // Cards of the other classes in Skupiny need nothing beyond the defaults Karta.Nova
            // sets, so they match no case.
            switch (z)
            {
                case Movitost m: m.KategorieId = (int)KategorieMovitosti.OsobniVozy; m.Pojisteni = true; break;
                case BankovniZaruka b: b.LimitZavazkuVystavujiciBanky = false; b.TypBankyId = (int)TypBanky.Ceske; b.VydavajiciBankaId = 2601; break;
                case FinancniZajisteniUcet u:
                    u.TypBankyId = (int)TypBanky.Ceske; u.VydavajiciBankaId = 2601; u.CisloUctu = "123456789/0100"; u.Castka = 200000; u.MenaId = (int)MenaEnum.CZK;
                    break;
                case Pojisteni p:
                    p.CastkaPojisteni = 500000; p.CisloPojistneSmlouvy = "PS-1"; p.MenaPojisteniId = (int)MenaEnum.CZK;
                    // Pojisteni and Smenka refer to a partner, so each save creates a fresh one.
                    p.PojistovnaId = 2621; p.PojistenyId = Karta.NovyPartner("Pojištěný a.s.", Karta.NoveIco());
                    break;
                case Smenka s: s.VystavceId = Karta.NovyPartner("Výstavce s.r.o.", Karta.NoveIco()); break;
            }
        }

        [Theory]
        [MemberData(nameof(Skupiny))]
        public void KartaKazdeSkupiny_ZalozitNacistZmenitNajit(SkupinyZajisteni skupina, SkupinyZajisteni_Typy typ, Type trida)
        {
            // The card class is known only at run time, so the generic Nova is closed over it by
            // reflection. Invoke must pass the optional callback explicitly. Action<Zajisteni> is
            // accepted for Action<T> because Action is contravariant.
            var nova = typeof(Karta).GetMethod("Nova").MakeGenericMethod(trida);
            Action<Zajisteni> povinne = Povinne;
            var z = (Zajisteni)nova.Invoke(null, new object[] { skupina, typ, "Test " + typ, povinne });
            Assert.IsType(trida, z);
            Assert.Matches(Zajisteni.cKodZajisteniRegexPattern, z.KodZajisteni);
            // A newly created card is in the Rozpracovany state.
            Assert.Equal((int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany, z.StavZajisteniId);

            z.Popis = "změněno";
            long id = Karta.Uloz(z);
            // Reloading by the id the second save returned shows the change was stored, not just
            // kept on the object.
            Assert.Equal("změněno", ObjectFactory.GetZajisteni(Karta.Db, id, "CZ").Popis);

            var filtr = new ZajisteniFiltr { TypZajisteniId = (long)typ, KodZajisteni = z.KodZajisteni };
            var seznam = ZajisteniBll.Get_SeznamZajisteni_Filtered(Karta.Db, filtr, "isor", "CZ");
            // The type plus the card's own code narrow the filter to exactly this card.
            Assert.Equal(id, Assert.Single(seznam).Id);
        }

        [Fact]
        public void Filtr_PodlePoskytovateleTypuAKodu()
        {
            string ico = Karta.NoveIco();
            long idPartner = Karta.NovyPartner("Poskytovatel a.s.", ico);
            var z = Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Byt s poskytovatelem", n =>
            {
                var p = ObjectFactory.Get<Poskytovatel>(Karta.Db, "CZ");
                p.IdPartner = idPartner;
                p.PlatnostOd = DateTime.Now.AddDays(-1);
                n.Poskytovatele = new List<Poskytovatel> { p };
            });
            // This second apartment has no provider but matches the type and code pattern, so the
            // single result shows that the provider IC condition does the filtering.
            Karta.Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_BYT, "Byt bez poskytovatele");

            var filtr = new ZajisteniFiltr { PoskytovatelRCICO = ico, TypZajisteniId = (long)SkupinyZajisteni_Typy.M_BYT, KodZajisteni = "COL/NEM/*" };
            var seznam = ZajisteniBll.Get_SeznamZajisteni_Filtered(Karta.Db, filtr, "isor", "CZ");

            Assert.Equal(z.Id, Assert.Single(seznam).Id);
            // The filtered result comes with its providers loaded, including the partner created
            // above.
            Assert.Equal(idPartner, ((Nemovitost)seznam[0]).Poskytovatele.Single().IdPartner);
        }

        [Fact]
        public void Filtr_PrazdnyVraciNicAHlasi()
        {
            var filtr = new ZajisteniFiltr();
            Assert.Empty(ZajisteniBll.Get_SeznamZajisteni_Filtered(Karta.Db, filtr, "isor", "CZ"));
            // An empty filter yields no rows rather than every card, and marks itself through
            // FilterEmpty.
            Assert.True(filtr.FilterEmpty);
        }
    }
}
