/*
 * Checks property collateral parcels against the cadastre and records each outcome.
 * CheckInCadastre walks every item of every property detail and splits the parcel number into the
 * parts the external check expects. It maps the returned count to a one-letter status, sets that
 * status on the item and saves it through SaveCheckPolozka. The list passed in is changed in place
 * and returned as the same instance.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Integration.Interfaces;
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    public class NemovitostBll
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static List<NemovitostDetail> CheckInCadastre(DBLib db, long idZajisteni, List<NemovitostDetail> seznam)
        {
            var nemList = seznam;
            foreach (var nemDetail in nemList)
            {
                foreach (var nemDetPol in nemDetail.Polozky)
                {
                    // An item qualifies when its type code is P or it has a parcel number. Items
                    // already at status V are skipped, so every other status, E included, is
                    // checked again on each call.
                    if (nemDetPol.TypNemovitosti_Kod == "P" || !string.IsNullOrEmpty(nemDetPol.CisloParcely))
                    {
                        if (nemDetPol.StavOvereniParcely != "V")
                        {
                            var result = "";
                            try
                            {
                                // idemo pres CheckCadastre iSORu
                                var cislo = nemDetPol.CisloParcely;
                                // Any parcel number containing ST, in any case, is sent as kind 1;
                                // every other number is sent as kind 2.
                                var typ = cislo.ToUpper().Contains("ST") ? "1" : "2";
                                // Example: st.123/4 splits into [st, 123, 4], and the leading ST
                                // sets k to 1, giving number 123 and subdivision 4. For 123/4 díl
                                // 2, k is 0 and díl raises the expected part count to 3, giving
                                // subdivision 4 and part 2.
                                var arrParce = Regex.Split(cislo, @"\.|/|díl", RegexOptions.IgnoreCase);

                                // pokud je vstup ve tvaru st_číslo/číslo 
                                var k = arrParce[0].ToUpper().Trim() == "ST" ? 1 : 0;

                                //pokud je v zadáni "díl", tak bereme -3, jinak -2
                                var ciparc = arrParce[k];
                                // The subdivision is used only when the part count matches
                                // exactly; plain 123 gives one part and an empty subdivision.
                                var domdil = arrParce.Length == k + (cislo.ToUpper().Contains("DÍL") ? 3 : 2) ? arrParce[k + 1] : "";
                                var dil = cislo.ToUpper().Contains("DÍL") ? arrParce[arrParce.Length - 1] : "";

                                var res = Integration.Interfaces.CheckCadastre.EntRegister_CheckCadastre(nemDetail.KatastralniUzemi.KodKatastralnihoUzemi.Trim(),
                                                                                        typ.Trim(),
                                                                                        ciparc.Trim(),
                                                                                        domdil.Trim(),
                                                                                        nemDetPol.EvidenceParcely.Trim(),
                                                                                        dil.Trim());
                                // A count of 0 gives I, 1 gives V and more than 1 gives M. A
                                // negative count leaves the empty string, and that empty string is
                                // still saved.
                                if (res == 0)
                                {
                                    result = "I";
                                }
                                else if (res == 1)
                                {
                                    result = "V";
                                }
                                else if (res > 1)
                                {
                                    result = "M";
                                }
                            }
                            catch (Exception e)
                            {
                                // Any failure is logged and stored as E without stopping the loop.
                                // Examples are a null parcel number on a P-type item or too few
                                // split parts.
                                log.Error(e);
                                result = "E";
                            }

                            // provedeme změnu stavu ověření
                            nemDetPol.StavOvereniParcely = result;
                            // The status is written per item, right after its check, not once for
                            // the whole list.
                            SaveCheckPolozka(db, nemDetPol.Id, result);
                        }
                    }
                }
            }
            return nemList;
        }

        /// <summary>
        /// Updates only the verification status column of the single row with this item id.
        /// </summary>
        protected static void SaveCheckPolozka(DBLib db, long idPolozka, string result)
        {
            string cmd = @"UPDATE NEMOVITOST_DETAIL_POLOZKA 
						SET STAV_OVERENI_PARCELY = @RES
						WHERE ID_NEMOVITOST_DETAIL_POLOZKA = @ID";

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ID", idPolozka);
            pc.AddString("RES", result);
            db.ExecuteNonQuery(cmd, pc);
        }
    }
}
