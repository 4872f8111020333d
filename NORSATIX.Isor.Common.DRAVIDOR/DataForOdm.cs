/*
 * Builds exchange objects that describe credit limits from database rows, and forwards simpler
 * limit, sublimit and collateral lookups to EssData. GetEssLimit reads one row for a limit version
 * and fills the limit's dates, flags, collaterals and partners from further queries. When the
 * limit is a frame it adds sublimits with their own partners, and it finishes with three fee
 * entries taken from the same row. The remaining methods pass their arguments straight through,
 * except GetSubLimitName, which pairs two name lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using log4net;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class DataForOdm
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// limitUID only sets the returned ID. Every query uses IdLimitVersion, and row texts are
        /// requested with the "ENG" language code.
        /// </summary>
        public static ESSLimit GetEssLimit(cz.belletix.db.DBLib dbDRAVIDOR, long limitUID, long IdLimitVersion, string user)
        {
            // ID is set before the try block. When loading fails, the error is logged and
            // rethrown, so no partly filled object is returned.
            ESSLimit retVal = new ESSLimit();
            retVal.ID = limitUID;
            try
            {
                // Rows[0] throws when the version has no row. The caught error is then logged
                // and rethrown.
                DataRow row = EssData.GetLimit(dbDRAVIDOR, IdLimitVersion, "ENG").Rows[0];
                retVal.IdVersion = IdLimitVersion;

                retVal.Limit = new ESSLimitLimit();

                retVal.Limit.ReviewDate = EssData.GetReviewDate(dbDRAVIDOR, IdLimitVersion);
                retVal.Limit.AccountOfficer = EssData.GetAccountManager(dbDRAVIDOR, IdLimitVersion);
                // Amount is null when the column is DBNull or cannot be converted, because
                // GetDecimal swallows conversion errors.
                retVal.Limit.Amount = DataUtils.GetDecimal(row["New"]);
                retVal.Limit.Currency = row["LimitCurrency"].ToString();
                retVal.Limit.StartDate = EssData.GetApprovalDate(dbDRAVIDOR, IdLimitVersion);
                retVal.Limit.Secured = EssData.Secured(dbDRAVIDOR, IdLimitVersion);
                retVal.Limit.Multicurrency = EssData.Multicurrency(dbDRAVIDOR, IdLimitVersion);
                retVal.Limit.Multicustomer = EssData.Multicustomer(dbDRAVIDOR, IdLimitVersion);
                object dateOfExpiry = EssData.GetLimitMaturity(dbDRAVIDOR, IdLimitVersion);
                // A null maturity leaves DateOfExpiry unassigned.
                if (dateOfExpiry != null)
                {
                    retVal.Limit.DateOfExpiry = Convert.ToDateTime(dateOfExpiry);
                }
                retVal.Limit.LastAvailbilityDate = EssData.GetLastAvailbilityDate(dbDRAVIDOR, IdLimitVersion);
                retVal.Limit.LimitName = row["LimitName"].ToString();
                // Revolving is the text "yes" when the tree code counts as revolving and an empty
                // string otherwise, not a boolean.
                retVal.Limit.Revolving = EssData.IsRevolving(row["LimitTreeCode"].ToString()) ? "yes" : "";
                retVal.Limit.Committed = row["Commited"].ToString();
                retVal.Limit.IdCollaterals = EssData.GetPoleZajisteni(dbDRAVIDOR, IdLimitVersion);
                retVal.Limit.IdForbearanceFlags = EssData.GetPoleForbearanceFlags(dbDRAVIDOR, IdLimitVersion);
                retVal.Limit.SppiStatus = row["SppiStatus"].ToString();

                DataTable limitPartners = EssData.GetLimitPartners(dbDRAVIDOR, IdLimitVersion);
                // The partner array has one slot per partner row, in query order. It is built
                // before the sublimits because their partner lookups search it.
                retVal.Limit.ListOfPartners = new ESSLimitLimitPartner[limitPartners.Rows.Count];
                for (int i = 0; i < limitPartners.Rows.Count; i++)
                {
                    retVal.Limit.ListOfPartners[i] = new ESSLimitLimitPartner();
                    retVal.Limit.ListOfPartners[i].IdPartner = Convert.ToInt64(limitPartners.Rows[i]["IDPARTNER"]);
                }

                // Sublimits are loaded only when IsFrame is anything other than the text "0". For
                // a non-frame limit, ListOfSublimits is not assigned here.
                if (row["IsFrame"].ToString() != "0")
                {
                    DataTable vDrawingProducts = EssData.GetDrawingProducts(dbDRAVIDOR, IdLimitVersion, "ENG");
                    retVal.Limit.ListOfSublimits = new ESSLimitLimitSublimit[vDrawingProducts.Rows.Count];
                    for (int j = 0; j < vDrawingProducts.Rows.Count; j++)
                    {
                        // idCorpSublimit keys the per-sublimit queries below, while SUBLIMIT_UID
                        // is what is exposed as SublimitID.
                        long idCorpSublimit = Convert.ToInt64(vDrawingProducts.Rows[j]["IDCORPSUBLIMIT"]);
                        retVal.Limit.ListOfSublimits[j] = new ESSLimitLimitSublimit();
                        retVal.Limit.ListOfSublimits[j].SublimitID = Convert.ToInt64(vDrawingProducts.Rows[j]["SUBLIMIT_UID"]);
                        retVal.Limit.ListOfSublimits[j].LimitName = vDrawingProducts.Rows[j]["NAME"].ToString();
                        retVal.Limit.ListOfSublimits[j].Amount = DataUtils.GetDecimal(vDrawingProducts.Rows[j]["NEW"]);
                        retVal.Limit.ListOfSublimits[j].Currency = vDrawingProducts.Rows[j]["CURRENCY"].ToString();

                        object sublDoE = EssData.GetSublimitMaturity(dbDRAVIDOR, IdLimitVersion, idCorpSublimit);
                        if (sublDoE != null)
                        {
                            retVal.Limit.ListOfSublimits[j].DateOfExpiry = Convert.ToDateTime(sublDoE);
                        }

                        retVal.Limit.ListOfSublimits[j].LastAvailbilityDate = EssData.GetLastAvailbilityDate(dbDRAVIDOR, IdLimitVersion, idCorpSublimit);
                        retVal.Limit.ListOfSublimits[j].IdCollaterals = EssData.GetPoleZajisteni(dbDRAVIDOR, IdLimitVersion, idCorpSublimit);
                        retVal.Limit.ListOfSublimits[j].Secured = EssData.Secured(dbDRAVIDOR, IdLimitVersion, idCorpSublimit);
                        retVal.Limit.ListOfSublimits[j].Multicurrency = EssData.Multicurrency(dbDRAVIDOR, IdLimitVersion, idCorpSublimit);
                        retVal.Limit.ListOfSublimits[j].Multicustomer = EssData.Multicustomer(dbDRAVIDOR, IdLimitVersion, idCorpSublimit);
                        retVal.Limit.ListOfSublimits[j].SppiStatus = vDrawingProducts.Rows[j]["SppiStatus"].ToString();

                        // Each drawing row of the sublimit becomes one partner slot, so the array
                        // length equals the drawing count even when partners repeat.
                        DataTable vDrawings = EssData.GetSublimitDrawings(dbDRAVIDOR, idCorpSublimit);
                        retVal.Limit.ListOfSublimits[j].ListOfPartners = new ESSLimitLimitSublimitPartner[vDrawings.Rows.Count];
                        for (int k = 0; k < vDrawings.Rows.Count; k++)
                        {
                            // The drawing's partner is matched against the limit's own partners. A
                            // drawing whose partner is not among them still gets a slot, with
                            // IdPartner left unset. If the limit list held the same partner twice,
                            // SingleOrDefault would throw and the whole load would fail through
                            // the catch below.
                            ESSLimitLimitPartner elp = retVal.Limit.ListOfPartners.Where(t => t.IdPartner == Convert.ToInt64(vDrawings.Rows[k]["IDPARTNER"])).SingleOrDefault();
                            retVal.Limit.ListOfSublimits[j].ListOfPartners[k] = new ESSLimitLimitSublimitPartner();
                            if (elp != null)
                            {
                                retVal.Limit.ListOfSublimits[j].ListOfPartners[k].IdPartner = elp.IdPartner;
                            }
                        }
                    }
                }

                // Fees always holds three entries in fixed order: maintenance from
                // AdministrationFee, commitment from CommitementFee, and flat from ProcessingFee.
                // Each amount is kept as the column's text, so a DBNull gives an empty string.
                retVal.Fees = new ESSLimitFee[3];
                retVal.Fees[0] = new ESSLimitFee();
                retVal.Fees[0].Type = "Maintenance fee";
                retVal.Fees[0].Amount = row["AdministrationFee"].ToString();

                retVal.Fees[1] = new ESSLimitFee();
                retVal.Fees[1].Type = "Commitment fee";
                retVal.Fees[1].Amount = row["CommitementFee"].ToString();

                retVal.Fees[2] = new ESSLimitFee();
                retVal.Fees[2].Type = "Flat fee";
                retVal.Fees[2].Amount = row["ProcessingFee"].ToString();

            }
            catch (Exception err)
            {
                log.Error(err);
                throw;
            }
            return retVal;
        }
        public static long[] GetEssLimitCollaterals(cz.belletix.db.DBLib dbDRAVIDOR, long limitUID, long IdLimitVersion, bool sublimit)
        {
            // The flag only selects between the sublimit and limit collateral queries; both
            // receive the same two ids.
            if (sublimit)
                return EssData.GetPoleZajisteniSublimitu(dbDRAVIDOR, limitUID, IdLimitVersion);
            else
                return EssData.GetPoleZajisteniLimitu(dbDRAVIDOR, limitUID, IdLimitVersion);
        }


        /// <summary>
        /// Return apporved limits for given partners
        /// </summary>
        /// <param name="dbDRAVIDOR">DB object</param>
        /// <param name="partnerIds">list of partner ids</param>
        /// <returns>list of LimitInfo object</returns>
        public static List<LimitInfo> GetLimitsForPartners(cz.belletix.db.DBLib dbDRAVIDOR, long[] partnerIds)
        {
            return EssData.GetPartnerApprovedLimits(dbDRAVIDOR, partnerIds);
        }

        public static List<LimitInfo> GetSublimitsForPartners(cz.belletix.db.DBLib dbDRAVIDOR, long[] partnerIds, long limitVersion)
        {
            // The argument order to EssData differs from this method's: limitVersion is passed
            // before partnerIds.
            return EssData.GetPartnerFrameSublimits(dbDRAVIDOR, limitVersion, partnerIds);
        }
        public static string GetLimitName(cz.belletix.db.DBLib dbDRAVIDOR, long idDocumentItem)
        {
            return EssData.GetLimitName(dbDRAVIDOR, idDocumentItem);
        }

        public static string[] GetSubLimitName(cz.belletix.db.DBLib dbDRAVIDOR, long idDocumentItem, long SubLimitUID)
        {
            string limitName = EssData.GetLimitName(dbDRAVIDOR, idDocumentItem);
            string subLimitName = EssData.GetSubLimitName(dbDRAVIDOR, SubLimitUID);
            // Null is returned only when both names are null or empty. If just one is found, the
            // array still has two entries, limit name first, and the missing one is null or empty.
            if (!string.IsNullOrEmpty(limitName) || !string.IsNullOrEmpty(subLimitName))
            {
                return new string[] { limitName, subLimitName };
            }
            return null;
        }
    }
}
