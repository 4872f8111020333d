/*
 * Lists application roles as numeric ids and converts between those ids, short text codes and
 * display names. GetByKod turns a code into an enum value and throws for codes it does not handle.
 * GetKodById and GetNameById go the other way and return an empty string for null or unhandled
 * ids.
 */
using System;
using System.Xml.Serialization;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    public class Ciselnik_Uloha
    {
        /// <summary>
        /// The members marked XmlEnum serialize under their own names. ViewOnly, None and Unknown
        /// use values outside the 1001–1009 range of the other roles.
        /// </summary>
        public enum Uloha
        { 
            [XmlEnum]
            KZ = 1001,
            [XmlEnum]
            ESS = 1002,
            [XmlEnum]
            Supervize = 1003,
            [XmlEnum]
            CollateralSheet = 1004,
            [XmlEnum]
            ODM = 1005,
            ViewOnly = -1,
            None = 0,
            Unknown = -2,
            EditPartner = 1006,
            Overeni_obchodnika_KKZ = 1007,
            KZBLPravni = 1008,
            ARES = 1009
        };

        /// <summary>
        /// Matching is case-sensitive: "CS" gives CollateralSheet and "SUP" gives Supervize.
        /// EditPartner, Overeni_obchodnika_KKZ, ARES, None and Unknown have no code here, so their
        /// codes throw NotImplementedException, and so does null.
        /// </summary>
        public static Uloha GetByKod(string kodUloha)
        {
            switch (kodUloha)
            {
                case "KZ": //Karta zajištění
                    return Uloha.KZ;
                case "CS": //Collateral Sheet
                    return Uloha.CollateralSheet;
                case "SUP": //Supervize
                    return Uloha.Supervize;
                case "ESS": //Úhrada reziduální ztráty
                    return Uloha.ESS;
                case "ODM": //Odměna
                    return Uloha.ODM;
                case "ViewOnly": // View only role
                    return Uloha.ViewOnly;
                case "KZBLPravni":
                    return Uloha.KZBLPravni;
                default:
                    throw new NotImplementedException(string.Format("Uloha s kodem {0} není implementována", kodUloha));
            }
        }

        /// <summary>
        /// Handles only KZ, ESS, Supervize, CollateralSheet and ODM. ViewOnly (-1), for example,
        /// gives an empty string, even though GetByKod accepts "ViewOnly".
        /// </summary>
        public static string GetKodById(long? ulohaId)
        {
            if (ulohaId != null)
            {
                switch (ulohaId.Value)
                {
                    case (long)Uloha.KZ:
                        return "KZ"; //Karta zajištění
                    case (long)Uloha.ESS:
                        return "ESS"; //Úhrada reziduální ztráty
                    case (long)Uloha.Supervize:
                        return "SUP"; //Supervize
                    case (long)Uloha.CollateralSheet:
                        return "CS"; //Collateral Sheet
                    case (long)Uloha.ODM:
                        return "ODM"; //Odměna
                    default:
                        return "";
                }
            }
            return "";
        }
        /// <summary>
        /// Handles the same five roles as GetKodById but returns the enum member's name: 1003 gives
        /// "Supervize" here, where GetKodById gives "SUP".
        /// </summary>
        public static string GetNameById(long? ulohaId)
        {
            if (ulohaId != null)
            {
                switch (ulohaId.Value)
                {
                    case (long)Uloha.KZ:
                        return "KZ"; //Karta zajištění
                    case (long)Uloha.ESS:
                        return "ESS"; //Úhrada reziduální ztráty
                    case (long)Uloha.Supervize:
                        return "Supervize"; //Supervize
                    case (long)Uloha.CollateralSheet:
                        return "CollateralSheet"; //Collateral Sheet
                    case (long)Uloha.ODM:
                        return "ODM"; //Odměna
                    default:
                        return "";
                }
            }
            return "";
        }
    }
}
