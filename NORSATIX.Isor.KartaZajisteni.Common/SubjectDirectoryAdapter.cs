/*
 * Turns partner searches and id lookups on SubjectDirectory into Partner objects. GetPartneri
 * builds search masks from the given criteria and hands them to GetPartners, which calls
 * SearchPartners and maps each result with MapPartner. The caller's DBLib and userName are passed
 * through unchanged.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Services;
using static NORSATIX.Isor.Common.Services.SubjectDirectory;
using NORSATIX.Isor.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public static class SubjectDirectoryAdapter
    {
        public static IEnumerable<Partner> GetPartneri(DBLib dblib, string nazevPrijmeni, string jmeno, string icoRc, string userName)
        {
            var maskIco = new SearchMask { Attribute = "ICRC", Value = icoRc };
            var maskNazevPrijmeni = new SearchMask { Attribute = "Name", Value = nazevPrijmeni };
            var maskJmeno = new SearchMask { Attribute = "Forename", Value = jmeno };
            var partneri = new List<Partner>();
            // When SearchCokoli is false for icoRc, the ICRC mask goes first, and each name mask
            // is added only when SearchCokoli is false for its own value. Otherwise only the name
            // masks are sent, so the list is empty if all three values report true.
            if (!icoRc.SearchCokoli())
            {
                var masks = new List<SearchMask> { maskIco };
                if (!nazevPrijmeni.SearchCokoli()) masks.Add(maskNazevPrijmeni);
                if (!jmeno.SearchCokoli()) masks.Add(maskJmeno);
                var res = GetPartners(dblib, masks, userName);
                partneri.AddRange(res);
            }
            else
            {
                //Nejdriv pres prijmeni a jmeno
                var masks = new List<SearchMask>();
                if (!nazevPrijmeni.SearchCokoli()) masks.Add(maskNazevPrijmeni);
                if (!jmeno.SearchCokoli()) masks.Add(maskJmeno);
                partneri.AddRange(GetPartners(dblib, masks, userName));
            }

            // Take(201) uses the same limit that GetPartners passes to SearchPartners; it is lazy
            // and reads from the list already filled above.
            return partneri.Take(201);
        }

        public static Partner GetPartnerByIdPartner(DBLib dblib, long idPartner, string userName)
        {
            // Any exception yields null instead of propagating. This includes the
            // NullReferenceException that MapPartner raises if the cached lookup returns null.
            try
            {
                var subject = SubjectDirectory.GetCachedPartnerByIdPartner(dblib, idPartner, userName);
                return MapPartner(subject);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static IEnumerable<Partner> GetPartners(DBLib dblib, IEnumerable<SearchMask> searchMasks, string userName)
        {
            // The error text from SearchPartners is not used, and a null result produces an empty
            // sequence. The method is an iterator, but AddRange in GetPartneri enumerates it at
            // once, so the search runs inside that call.
            List<NORSATIX.Isor.Common.Services.Partner> subjects = SubjectDirectory.SearchPartners(dblib, searchMasks.ToArray(), 201, out string error, userName);
            if (subjects != null)
            {
                foreach (var subject in subjects)
                {
                    yield return MapPartner(subject);
                }
            }
        }

        private static Partner MapPartner(NORSATIX.Isor.Common.Services.Partner subject)
        {
            return new Partner
            {
                Id = subject.IdPartner,
                NazevPrijmeni = subject.DisplayName,
                IcoRc = subject.DisplayIdent,
                JeFyzickaOsoba = "FO" == subject.Type,
                Jmeno = subject.Forename,
                HasPartnerSuccesor = subject.HasPartnerSuccesor,
                IsPartnerObsolete = subject.IsPartnerObsolete
            };
        }
    }
}
