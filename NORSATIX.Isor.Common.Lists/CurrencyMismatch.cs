/*
 * Maintains dated percentage periods in RM_CURRENCYMISMATCH and keeps them from overlapping.
 * Static methods read the full list, one row by id, or the row whose range contains a given date,
 * and they log read errors and wrap them in DataException. SaveDetail writes the object's
 * percentage and validity range inside one transaction. It first shortens or collapses other
 * periods that overlap the new range, then updates the row for a non-null Id or inserts a new one.
 */
using System;
using System.Data;
using System.Reflection;
using log4net;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Lists
{
    public class CurrencyMismatch
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region Properties


        /// <summary>
        /// Null for an object built with new, which makes SaveDetail insert. It is set only when a
        /// row is loaded.
        /// </summary>
        public long? Id { get; private set; }
        public decimal PercentCM { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }

        /// <summary>
        /// Audit values are filled only by the loaders, and SaveDetail writes them from its user
        /// argument and the current time.
        /// </summary>
        public string CreatedBy { get; private set; }
        public DateTime? CreatedAt { get; private set; }

        public string EditedBy { get; private set; }
        public DateTime? EditedAt { get; private set; }

        #endregion

        #region Statics

        public static DataTable GetList(DBLib aDb)
        {
            try
            {
                // Newest period first by VALIDFROM.
                string preparedQuery = @"SELECT * FROM RM_CURRENCYMISMATCH ORDER BY VALIDFROM DESC";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                return aDb.GetDataTable(preparedQuery, preparedParams);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw new DataException("Not found records for Currency Mismatch", ex);
            }
        }

        public static CurrencyMismatch GetDetail(DBLib aDb, long aIdCurrencyMismatch)
        {
            try
            {
                string preparedQuery = @"SELECT * 
                                      FROM RM_CURRENCYMISMATCH 
                                      WHERE IDCURRENCYMISMATCH = @ID";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                preparedParams.AddLong("ID", aIdCurrencyMismatch);
                DataTable dt = new DataTable();
                aDb.FillDataTable(dt, preparedQuery, preparedParams);

                // An id with no row makes this index throw, which surfaces as the DataException
                // below.
                DataRow row = dt.Rows[0];
                CurrencyMismatch currencyMismatch = new CurrencyMismatch();
                currencyMismatch.Id = Convert.ToInt64(row["IDCURRENCYMISMATCH"]);
                currencyMismatch.PercentCM = Convert.ToDecimal(row["PERCENTCM"]);
                currencyMismatch.ValidFrom = Convert.ToDateTime(row["VALIDFROM"]);
                currencyMismatch.ValidTo = Convert.ToDateTime(row["VALIDTO"]);
                currencyMismatch.CreatedBy = row["CREATEDBY"].ToString();
                // CREATEDAT is converted without a null check. LASTLYEDITEDAT may be DBNull, and
                // then EditedAt stays null.
                currencyMismatch.CreatedAt = Convert.ToDateTime(row["CREATEDAT"]);
                currencyMismatch.EditedBy = row["LASTLYEDITEDBY"].ToString();
                if (row["LASTLYEDITEDAT"] != DBNull.Value)
                {
                    currencyMismatch.EditedAt = Convert.ToDateTime(row["LASTLYEDITEDAT"]);
                }
                return currencyMismatch;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw new DataException("Not found Currency Mismatch for IdCurrencyMismatch=" + aIdCurrencyMismatch, ex);
            }
        }

        public static CurrencyMismatch GetValidDetail(DBLib aDb, DateTime aDate)
        {
            try
            {
                CurrencyMismatch cm = new CurrencyMismatch();
                // BETWEEN includes both ends, so a date equal to VALIDFROM or VALIDTO matches. If
                // several rows match, the first row returned is used, since the query has no ORDER
                // BY.
                string preparedQuery = @"SELECT * 
                                      FROM RM_CURRENCYMISMATCH 
                                      WHERE @DAT BETWEEN VALIDFROM AND VALIDTO";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                preparedParams.AddDateTime("DAT", aDate);
                DataTable dt = new DataTable();
                aDb.FillDataTable(dt, preparedQuery, preparedParams);

                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    CurrencyMismatch currencyMismatch = new CurrencyMismatch();
                    currencyMismatch.Id = Convert.ToInt64(dt.Rows[0]["IDCURRENCYMISMATCH"]);
                    currencyMismatch.PercentCM = Convert.ToDecimal(dt.Rows[0]["PERCENTCM"]);
                    currencyMismatch.ValidFrom = Convert.ToDateTime(dt.Rows[0]["VALIDFROM"]);
                    currencyMismatch.ValidTo = Convert.ToDateTime(dt.Rows[0]["VALIDTO"]);
                    currencyMismatch.CreatedBy = dt.Rows[0]["CREATEDBY"].ToString();
                    currencyMismatch.CreatedAt = Convert.ToDateTime(dt.Rows[0]["CREATEDAT"]);
                    currencyMismatch.EditedBy = dt.Rows[0]["LASTLYEDITEDBY"].ToString();
                    currencyMismatch.EditedAt = row["LASTLYEDITEDAT"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dt.Rows[0]["LASTLYEDITEDAT"]);
                    cm = currencyMismatch;

                }
                // With no matching row the result is a default object, not null: Id is null,
                // PercentCM is 0 and both dates are DateTime.MinValue.
                return cm;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw new DataException("Not found Currency Mismatch for date =" + aDate.ToShortDateString(), ex);
            }
        }

        public static long GetValidIdCurrencyMismatch(DBLib aDb, DateTime aDate)
        {
            string preparedQuery = @"SELECT IDCURRENCYMISMATCH 
                                      FROM RM_CURRENCYMISMATCH 
                                      WHERE @DAT BETWEEN VALIDFROM AND VALIDTO";

            ParameterCollection preparedParams = new ParameterCollection(aDb);
            preparedParams.AddDateTime("DAT", aDate);
            // Unlike the other readers this one has no try/catch, so database errors reach the
            // caller unchanged.
            return aDb.GetLongResult(preparedQuery, preparedParams);
        }

        #endregion

        #region Methods

        public void SaveDetail(DBLib aDb, string aUser)
        {
            // All four statements run in this transaction, so neighbouring periods and the saved
            // row change together or not at all.
            aDb.BeginTransaction();
            try
            {
                // One timestamp is shared by every statement, so all touched rows get equal audit
                // times.
                DateTime now = DateTime.Now;
                // Oracle date arithmetic counts in days, so 1/86400 is one second. Another period
                // that starts at or before ValidFrom and ends after it is cut to end one second
                // before ValidFrom.
                string preparedQuery = @"UPDATE RM_CURRENCYMISMATCH SET VALIDTO = @VFROM - (1/86400), LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCYMISMATCH <> @ID 
									AND VALIDFROM < VALIDTO
									AND VALIDFROM <= @VFROM AND VALIDTO > @VFROM";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                // The saved row's own Id is excluded so an edited row is not cut against its new
                // range. A new object binds -1 here.
                preparedParams.AddLong("ID", this.Id ?? -1);
                preparedParams.AddDateTime("VFROM", this.ValidFrom);
                preparedParams.AddDateTime("NOW", now);
                preparedParams.AddString("U", aUser);
                aDb.ExecuteNonQuery(preparedQuery, preparedParams);

                // Another period that starts before ValidTo and ends at or after it now starts one
                // second after ValidTo. A period enclosing the whole new range was already cut at
                // ValidFrom above. Its VALIDTO no longer reaches ValidTo, so it is not changed
                // again here.
                preparedQuery = @"UPDATE RM_CURRENCYMISMATCH SET VALIDFROM = @VTO + (1/86400), LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCYMISMATCH <> @ID 
									AND VALIDFROM < VALIDTO
									AND VALIDTO >= @VTO AND VALIDFROM < @VTO";
                preparedParams = new ParameterCollection(aDb);
                preparedParams.AddLong("ID", this.Id ?? -1);
                preparedParams.AddDateTime("VTO", this.ValidTo);
                preparedParams.AddDateTime("NOW", now);
                preparedParams.AddString("U", aUser);
                aDb.ExecuteNonQuery(preparedQuery, preparedParams);

                // Periods lying wholly inside the new range are collapsed to zero length rather
                // than deleted. The VALIDFROM < VALIDTO filter in every statement then skips such
                // rows on later saves.
                preparedQuery = @"UPDATE RM_CURRENCYMISMATCH SET VALIDTO = VALIDFROM, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCYMISMATCH <> @ID
									AND VALIDFROM < VALIDTO
									AND VALIDTO <= @VTO AND VALIDFROM >= @VFROM";
                preparedParams = new ParameterCollection(aDb);
                preparedParams.AddLong("ID", this.Id ?? -1);
                preparedParams.AddDateTime("VFROM", this.ValidFrom);
                preparedParams.AddDateTime("VTO", this.ValidTo);
                preparedParams.AddDateTime("NOW", now);
                preparedParams.AddString("U", aUser);
                aDb.ExecuteNonQuery(preparedQuery, preparedParams);

                // An existing row keeps CREATEDBY and CREATEDAT, and only the percentage, dates and
                // edit audit columns are written.
                if (this.Id != null)
                {
                    preparedQuery = @"UPDATE RM_CURRENCYMISMATCH SET PERCENTCM = @PCM, VALIDFROM = @VFROM, VALIDTO = @VTO, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCYMISMATCH = @ID";

                    preparedParams = new ParameterCollection(aDb);
                    preparedParams.AddLong("ID", (long)this.Id);
                    preparedParams.AddDecimal("PCM", this.PercentCM);
                    preparedParams.AddDateTime("VFROM", this.ValidFrom);
                    preparedParams.AddDateTime("VTO", this.ValidTo);
                    preparedParams.AddDateTime("NOW", now);
                    preparedParams.AddString("U", aUser);
                    aDb.ExecuteNonQuery(preparedQuery, preparedParams);
                }
                else
                {
                    // The id comes from RM_CURRENCYMISMATCH_SEQ, and the edit audit columns are
                    // left unset for a new row.
                    preparedQuery = @"INSERT INTO RM_CURRENCYMISMATCH (IDCURRENCYMISMATCH, PERCENTCM, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
								VALUES (RM_CURRENCYMISMATCH_SEQ.NEXTVAL, @PCM, @VFROM, @VTO, @U, @NOW)";

                    preparedParams = new ParameterCollection(aDb);
                    preparedParams.AddDecimal("PCM", this.PercentCM);
                    preparedParams.AddDateTime("VFROM", this.ValidFrom);
                    preparedParams.AddDateTime("VTO", this.ValidTo);
                    preparedParams.AddDateTime("NOW", now);
                    preparedParams.AddString("U", aUser);
                    aDb.ExecuteNonQuery(preparedQuery, preparedParams);
                }

                aDb.CommitTransaction();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Rolls back every statement of this save, then rethrows with the original stack
                // trace.
                aDb.RollbackTransaction();
                throw;
            }
        }

        #endregion
    }
}
