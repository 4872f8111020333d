/*
 * Builds collateral test data through the same business layer the application uses. Partners are
 * inserted as subject rows with attributes and then found through the partner search. Cards are
 * created from ObjectFactory templates, saved by ZajisteniBll.UpdateOrCreate and read back by the
 * id it returns. Uloz is the single save path, so every failed save surfaces as an exception
 * carrying the card's validation and error texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using Services.Tests;

namespace Kz.Tests
{
    /// <summary>
    /// Test data: partners in the stand-in partner register, new collateral cards saved through ZajisteniBll.UpdateOrCreate
    /// as the detail screen saves them.
    /// </summary>
    internal static class Karta
    {
        public const long User = 1;
        public const Ciselnik_Uloha.Uloha Uloha = Ciselnik_Uloha.Uloha.KZ;

        public static DBLib Db => cz.belletix.isor.Frame.Db.GetConnectionDB();

        /// <summary>A company in the stand-in partner register, mapped to a local partner: its partner id.</summary>
        public static long NovyPartner(string nazev, string ico)
        {
            TestUser.EnsureHttpContext();
            // The subject id comes back through "returning", and the attribute rows below make the
            // subject findable by its IC value.
            long idSubject = Sql.Long("insert into SD_SUBJECT (SUBJECTTYPE, NAME) values ('LOCAL_PO', @n) returning IDSUBJECT", "n", nazev);
            foreach (var a in new Dictionary<string, string> { { "Tradename", nazev }, { "IC", ico }, { "LegalForm", "112" }, { "CustomerType", "11" } })
                Sql.Scalar("insert into SD_ATTRIBUTE (IDSUBJECT, CODE, VALUE) values (@id, @c, @v)", "id", (int)idSubject, "c", a.Key, "v", a.Value);
            string warning;
            // Single throws when the search finds no partner or more than one with this IC, so
            // each call needs a fresh number from NoveIco.
            return SubjectDirectory.SearchPartners(Db, new[] { new SubjectDirectory.SearchMask { Attribute = "IC", Value = ico } }, 10, out warning, "isor")
                .Single().IdPartner;
        }

        /// <summary>
        /// Gives an eight-digit number from 10000000 to 99999998. Two calls can repeat a number,
        /// which NovyPartner's Single would then report.
        /// </summary>
        public static string NoveIco() => new Random().Next(10000000, 99999999).ToString();

        public static T Nova<T>(SkupinyZajisteni skupina, SkupinyZajisteni_Typy typ, string nazev, Action<T> nastav = null) where T : Zajisteni
        {
            T z = ObjectFactory.Get<T>(Db, "CZ");
            z.SkupinaZajisteniId = (int)skupina;
            z.TypZajisteniId = (int)typ;
            z.Nazev = nazev;
            z.StatusZajisteniId = 2402;
            z.UznatelnostBasel2 = false;
            z.NcvCZK = 1000000;
            z.NcvMenaId = (int)MenaEnum.CZK;
            // The callback runs after the defaults, so it can override any of them or add
            // group-specific required fields before the save.
            nastav?.Invoke(z);
            // Reloading by the saved id returns the card as stored, with the code and state the
            // save assigned.
            return (T)ObjectFactory.GetZajisteni(Db, Uloz(z), "CZ");
        }

        public static long Uloz(Zajisteni z)
        {
            long id;
            try
            {
                id = ZajisteniBll.UpdateOrCreate(z, User, Uloha, DateTime.Now);
            }
            catch (Exception e)
            {
                throw new Exception(z.ValidationInfo + " | " + z.ErrorInfo, e);
            }
            // A save that does not throw can still refuse the card by returning an id of zero or
            // less.
            if (id <= 0)
                throw new Exception(z.ValidationInfo + " | " + z.ErrorInfo + " | " + z.LastErrorMessage);
            return id;
        }

        /// <summary>A real estate with one ownership sheet (LV) in the given cadastral area holding the given parcels.</summary>
        public static Nemovitost NovaNemovitost(long idKatastr, params string[] parcely)
        {
            // The card is saved first so it has an Id for the ownership sheet to point to. The
            // second save below stores the sheet and its parcels on the existing card.
            var n = Nova<Nemovitost>(SkupinyZajisteni.Nemovitost, SkupinyZajisteni_Typy.M_RODINNY_DUM, "Dům");
            var lv = ObjectFactory.Get<NemovitostDetail>(Db, "CZ");
            lv.IdZajisteni = n.Id;
            lv.ListVlastnictvi = 100;
            lv.KrajId = 2501; lv.OkresId = 2511; lv.ObecId = 2521; lv.KatastralniUzemiId = idKatastr;
            lv.Polozky = parcely.Select(p => new NemovitostDetailPolozka { TypNemovitosti_Kod = "P", CisloParcely = p, EvidenceParcely = "" }).ToList();
            n.ListyVlastnictvi = new List<NemovitostDetail> { lv };
            return (Nemovitost)ObjectFactory.GetZajisteni(Db, Uloz(n), "CZ");
        }
    }
}
