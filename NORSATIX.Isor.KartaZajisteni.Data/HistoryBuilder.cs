/*
 * Returns the previous version of a Zajisteni, meaning the active row with the same KodZajisteni
 * and a CisloVerze one lower. Column names come from property names through the two helpers. The
 * single matching row is then reloaded as its concrete type. A first version is returned
 * unchanged, and a missing or ambiguous predecessor throws.
 */
using cz.belletix.db;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public static class HistoryBuilder
    {
        public static Zajisteni GetPreviousZajisteni(DBLib db_dravidor, Zajisteni zajisteni)
        {
            // Version 1 or lower has no predecessor, so the input itself comes back. A null
            // CisloVerze makes this lifted comparison false, so the query still runs.
            if (zajisteni.CisloVerze <= 1 && zajisteni.CisloVerze != null)
            {
                // Zaznam je prvni vytvorena verze a nelze ho tedy historizovat
                return zajisteni;
            }

            DBLib_Wrapper wraper = DataHelper.GetDbLibWrapper(Modul.KZ);

            DataFilter df = new DataFilter(wraper);
            string kod = GetColumnNameForKodZajisteni();
            string cisloVerze = GetColumnNameForCisloVerze();

            // KodZajisteni=[pKodZajisteni] AND cisloVerze=[pCisloVerze - 1] AND ISACTIVE=1
            df.w_EQUAL(kod, zajisteni.KodZajisteni);
            df.w_AND();
            // Example: CisloVerze 3 matches version 2.
            df.w_EQUAL(cisloVerze, (zajisteni.CisloVerze - 1));
            df.w_AND();
            df.w_EQUAL("ISACTIVE", 1);

            List<Zajisteni> objekty = ZakladniEntita.GetObjectList<Zajisteni>(db_dravidor, wraper,
                df.Where, null, MainFrame.GetCodeLanguage());

            // Both zero rows and several rows count as failure.
            if (objekty.Count != 1)
            {
                throw new Exception("Nebyla nalezena dřívější verze Karty Zajištění");
            }

            Zajisteni z = objekty[0];
            // The found row is used only for its Id. Its concrete type is constructed with (db,
            // wrapper, language, id), so that type needs such a constructor or Activator throws.
            Zajisteni dz = (Zajisteni)Activator.CreateInstance(Zajisteni.GetTypeOfZajisteni(db_dravidor, wraper,
                    z.Id, MainFrame.GetCodeLanguage()), db_dravidor, wraper, MainFrame.GetCodeLanguage(), z.Id);
            return dz;
        }

        private static string GetColumnNameForKodZajisteni()
        {
            // Passing the property as a lambda means a rename is checked by the compiler.
            string prop = MembersOf<Zajisteni>.GetName(z => z.KodZajisteni);
            string col = DataHelper.GetColumnName_By_PropertyName<Zajisteni>(prop);
            return col;
        }

        private static string GetColumnNameForCisloVerze()
        {
            string prop = MembersOf<Zajisteni>.GetName(z => z.CisloVerze);
            string col = DataHelper.GetColumnName_By_PropertyName<Zajisteni>(prop);
            return col;
        }
    }
}
