/*
 * Produces a placeholder "not selected" item for a code list type. GetNotSelectedItem builds an
 * instance of T by reflection and forces its id to cNotSelectedItemId. It then asks
 * SetNotSelectedItemProperties for a code and a localized description and writes them into
 * whichever code and description properties the concrete type has. A type that no branch handles
 * makes the method throw instead of returning an item.
 */
using NORSATIX.Isor.Common.Data;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    /// <summary>
    /// Obecný ciselnik
    /// </summary>
    public abstract class KZ_ZakladniCiselnik : ZakladniCiselnik
    {
        /// <summary>
        /// Vrátí neregistrovanou položku s pořadovým předdefinovaným ID (-666).
        /// </summary>
        /// <typeparam name="T">objekt číselníku dědíci z ZakladniCiselnik</typeparam>
        /// <param name="dbLibWrapper">datová knihovna</param>
        /// <param name="languageCode">kód jazyka</param>
        /// <param name="notSelectedItemPopis">popis nezvolěné položky v České verzi</param>
        public static T GetNotSelectedItem<T>(DBLib_Wrapper dbLibWrapper, string languageCode, string notSelectedItemPopis) where T : ZakladniCiselnik
        {
            // Activator picks a public constructor taking (DBLib_Wrapper, string), so the private
            // parameterless constructors of the subclasses are never used. A T without such a
            // public constructor fails here with MissingMethodException.
            T ciselnikItem = (T)Activator.CreateInstance(typeof(T), dbLibWrapper, languageCode);

            // The id is forced before any texts are set, so every supported type ends up with the
            // same placeholder id.
            ciselnikItem.SetForceIDEx(cNotSelectedItemId);

            string notSelectedItemKod;
            string notSelectedItemPopisLng;
            // Both out values are produced from notSelectedItemPopis, and every branch below uses
            // both of them.
            SetNotSelectedItemProperties(out notSelectedItemKod, out notSelectedItemPopisLng, notSelectedItemPopis);

            // ZakladniCiselnikKPP is tested first, so any subclass of it, such as
            // Ciselnik_KategorieMovitosti, Ciselnik_Pravo or Ciselnik_StatusZajisteni, takes this
            // branch. Its PopisCZ and PopisENG both receive the same localized text.
            if (ciselnikItem is ZakladniCiselnikKPP)
            {
                var ciselnikKPP = ciselnikItem as ZakladniCiselnikKPP;
                ciselnikKPP.Kod = notSelectedItemKod;
                ciselnikKPP.PopisCZ = notSelectedItemPopisLng;
                ciselnikKPP.PopisENG = notSelectedItemPopisLng;
            }
            else if (ciselnikItem is Ciselnik_KatastralniUzemi)
            {
                var ciselnikKu = ciselnikItem as Ciselnik_KatastralniUzemi;
                ciselnikKu.KodKatastralnihoUzemi = notSelectedItemKod;
                ciselnikKu.Popis = notSelectedItemPopisLng;
            }
            else if (ciselnikItem is Ciselnik_Kraj)
            {
                var ciselnikKraj = ciselnikItem as Ciselnik_Kraj;
                ciselnikKraj.KodKraje = notSelectedItemKod;
                ciselnikKraj.Popis = notSelectedItemPopisLng;
            }
            else if (ciselnikItem is Ciselnik_Obec)
            {
                var ciselnikObec = ciselnikItem as Ciselnik_Obec;
                ciselnikObec.KodObce = notSelectedItemKod;
                ciselnikObec.Popis = notSelectedItemPopisLng;
            }
            else if (ciselnikItem is Ciselnik_CastObce)
            {
                var ciselnikCastiObce = ciselnikItem as Ciselnik_CastObce;
                ciselnikCastiObce.KodCastiObce = notSelectedItemKod;
                ciselnikCastiObce.Popis = notSelectedItemPopisLng;
            }
            else if (ciselnikItem is Ciselnik_Okres)
            {
                var ciselnikOkres = ciselnikItem as Ciselnik_Okres;
                ciselnikOkres.KodOkresu = notSelectedItemKod;
                ciselnikOkres.Popis = notSelectedItemPopisLng;
            }
            else if (ciselnikItem is Ciselnik_TypZajisteni)
            {
                var ciselnikTypZajisteniItem = ciselnikItem as Ciselnik_TypZajisteni;
                ciselnikTypZajisteniItem.KodTypuZajisteni = notSelectedItemKod;
                ciselnikTypZajisteniItem.PopisCZ = notSelectedItemPopisLng;
                ciselnikTypZajisteniItem.PopisENG = notSelectedItemPopisLng;
            }
            else if (ciselnikItem is Ciselnik_Podkategorie)
            {
                // Setting Popis also sets what this item shows, since
                // Ciselnik_Podkategorie.DisplayField and ToString both return Popis.
                var ciselnikPodkategorieMovitosti = ciselnikItem as Ciselnik_Podkategorie;
                ciselnikPodkategorieMovitosti.KodPodkategorie = notSelectedItemKod;
                ciselnikPodkategorieMovitosti.Popis = notSelectedItemPopisLng;
            }
            else
            {
                // Reached for any other T, after the instance has already been created. That
                // instance is dropped and the caller gets this exception instead of an item.
                throw new NotSupportedException(string.Format("Typ '{0}' není podporován.", typeof(T).Name));
            }

            return ciselnikItem;
        }
    }
}
