/*
 * Reads and maintains exchange rates stored in RM_CURRENCYRATE, each valid for a time period,
 * where one rate converts one unit of a currency into CZK, the currency with id 1. The static
 * lookups fetch the rate valid at a date and chain rates into conversions to CZK, EUR or another
 * currency by multiplying or dividing through CZK. The admin methods list and load periods with
 * their currency code and an ExistSpaceAfter flag from a database package, and check a period for
 * overlaps. They also save a period by splitting, trimming or collapsing the same currency's other
 * periods in one transaction. Periods whose VALIDFROM is not before VALIDTO count as cancelled,
 * and the lookups, lists and overlap checks skip them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using cz.belletix.db;
using System.Reflection;
using log4net;

namespace NORSATIX.Isor.Common.Lists
{
  public class CurrencyRate
  {
    private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Null for a period not yet stored; SaveDetail inserts a row when it is null and otherwise
    /// updates the row with this id.
    /// </summary>
    public long? Id { get; private set; }
    public long IdCurrency { get; set; }
    public string CurrencyCode { get; private set; }
    public decimal Rate { get; set; }
    public DateTime ValidFrom { get; set; }
    public DateTime ValidTo { get; set; }
    public string CreatedBy { get; private set; }
    public DateTime? CreatedAt { get; private set; }
    public string EditedBy { get; private set; }
    public DateTime? EditedAt { get; private set; }
    /// <summary>
    /// True only when the package function returned Y; any other value, including DBNull, gives
    /// false.
    /// </summary>
    public bool ExistSpaceAfter { get; private set; }

    #region Static Methods
    /// <summary>
    /// Finds the rate for one unit of the currency at aDate by currency id.
    /// </summary>
    public static decimal GetCurrencyRate(DBLib aDb, long aIdCurrency, DateTime aDate)
    {
      if (aIdCurrency == 1) return 1; // CZK

      try
      {
        // BETWEEN is inclusive at both ends, so SaveDetail leaves a one-second gap between
        // adjacent periods to keep any instant from matching two of them.
        string sql = @"SELECT R.RATE FROM RM_CURRENCYRATE R WHERE R.IDCURRENCY = @ID AND @D BETWEEN R.VALIDFROM AND R.VALIDTO AND R.VALIDFROM < R.VALIDTO";
        ParameterCollection pars = new ParameterCollection(aDb);
        pars.AddLong("ID", aIdCurrency);
        pars.AddDateTime("D", aDate);
        DataTable dt = new DataTable();
        aDb.FillDataTable(dt, sql, pars);
        // With no matching period Rows[0] throws; the catch turns that into a DataException naming
        // the currency. If periods overlap, the first returned row is taken.
        return Convert.ToDecimal(dt.Rows[0]["RATE"]);
      }
      catch (Exception e)
      {
        log.Error(e);
        // Every failure, database errors included, is logged and then surfaces as DataException
        // with the original as its inner exception.
        throw new DataException("Not found currency rate for IdCurrency=" + aIdCurrency, e);
      }
    }

    /// <summary>
    /// Does the same lookup keyed by currency code through RM_CURRENCY; only the exact string CZK
    /// skips the query.
    /// </summary>
    public static decimal GetCurrencyRate(DBLib aDb, string aCurrencyCode, DateTime aDate)
    {
      if (aCurrencyCode == "CZK") return 1; // CZK

      try
      {
        string sql = @"SELECT R.RATE FROM RM_CURRENCY C 
									JOIN RM_CURRENCYRATE R ON R.IDCURRENCY = C.IDCURRENCY
									WHERE C.CODE = @C AND @D BETWEEN R.VALIDFROM AND R.VALIDTO AND R.VALIDFROM < R.VALIDTO";
        ParameterCollection pars = new ParameterCollection(aDb);
        pars.AddString("C", aCurrencyCode);
        pars.AddDateTime("D", aDate);
        DataTable dt = new DataTable();
        aDb.FillDataTable(dt, sql, pars);
        // No row, or a value that cannot convert, lands in the catch below, which reports both the
        // code and the date.
        return Convert.ToDecimal(dt.Rows[0]["RATE"]);
      }
      catch (Exception e)
      {
        log.Error(e);
        throw new DataException("Not found currency rate for Currency=" + aCurrencyCode + " and date=" + aDate, e);
      }
    }

		/// <summary>
		/// Multiplies by the rate, so 100 units at rate 25.5 give 2550 CZK.
		/// </summary>
		public static decimal GetAmountInCZK(DBLib aDb, decimal aAmount, long aIdCurrency, DateTime aDate)
    {
      return aAmount * GetCurrencyRate(aDb, aIdCurrency, aDate);
		}

		/// <summary>
		/// Divides by the rate, so 2550 CZK at rate 25.5 give 100 units; a stored rate of 0 makes
		/// the decimal division throw DivideByZeroException.
		/// </summary>
		public static decimal GetAmountInCurrency(DBLib aDb, decimal aAmount, long aIdCurrency, DateTime aDate)
		{
			return aAmount / GetCurrencyRate(aDb, aIdCurrency, aDate);
		}

		public static decimal GetAmountInCZK(DBLib aDb, decimal aAmount, string aCurrencyCode, DateTime aDate)
    {
      return aAmount * GetCurrencyRate(aDb, aCurrencyCode, aDate);
		}

		/// <summary>
		/// Converts through CZK: 100 units at rate 25 become 2500 CZK, and dividing by a target
		/// rate of 20 gives 125. Each rate is its own query.
		/// </summary>
		public static decimal GetAmountInOther(DBLib aDb, decimal aAmount, string aCurrencyCodeFrom, string aCurrencyCodeTo, DateTime aDate)
		{
			return GetAmountInCZK(aDb, aAmount, aCurrencyCodeFrom, aDate) / GetCurrencyRate(aDb, aCurrencyCodeTo, aDate);
		}

		/// <summary>
		/// Looks up the EUR rate by code, so an RM_CURRENCY row with code EUR needs a rate valid at
		/// aDate, or DataException is thrown.
		/// </summary>
		public static decimal GetCZKInEUR(DBLib aDb, decimal aAmountCZK, DateTime aDate)
    {
      return aAmountCZK / GetCurrencyRate(aDb, "EUR", aDate);
		}

		public static decimal GetEURInCZK(DBLib aDb, decimal aAmountEUR, DateTime aDate)
		{
			return aAmountEUR * GetCurrencyRate(aDb, "EUR", aDate);
		}

		/// <summary>
		/// Takes two hops at the same date: it multiplies by the currency's rate and then divides
		/// by the EUR rate.
		/// </summary>
		public static decimal GetAmountInEUR(DBLib aDb, decimal aAmount, long aIdCurrency, DateTime aDate)
    {
      return GetCZKInEUR(aDb, GetAmountInCZK(aDb, aAmount, aIdCurrency, aDate), aDate);
		}

		public static decimal GetAmountInEUR(DBLib aDb, decimal aAmount, string aCurrencyCode, DateTime aDate)
		{
			return GetCZKInEUR(aDb, GetAmountInCZK(aDb, aAmount, aCurrencyCode, aDate), aDate);
		}

    /// <summary>
    /// Gives a cross rate, so a currency at 5 CZK with EUR at 25 CZK gives 0.2; for id 1 the result
    /// is 1 divided by the EUR rate.
    /// </summary>
    public static decimal GetCurrencyRateToEUR(DBLib aDb, long aIdCurrency, DateTime aDate)
    {
      return GetCurrencyRate(aDb, aIdCurrency, aDate) / GetCurrencyRate(aDb, "EUR", aDate);
		}

		public static decimal GetCurrencyRateToEUR(DBLib aDb, string aCurrencyCode, DateTime aDate)
		{
      return GetCurrencyRate(aDb, aCurrencyCode, aDate) / GetCurrencyRate(aDb, "EUR", aDate);
		}

		/// <summary>
		/// Passes 1 as the currency, which Admin_GetFilteredList treats as no currency filter, so
		/// every currency's period valid at aDate is returned.
		/// </summary>
		public static List<CurrencyRate> GetValidRates(DBLib aDb, DateTime aDate)
    {
			return Admin_GetFilteredList(aDb, 1, AdminCommon.VALIDITY_BY_DATE, aDate);
		}

    /// <summary>
    /// USD is compared only when the EUR rates are equal and aWithUsd is set. Decimal Equals
    /// compares values, so 25.5 and 25.50 count as unchanged, and a missing rate at either date
    /// throws.
    /// </summary>
    public static bool AreCurrencyRateEurOrUsdChanged(DBLib aDb, DateTime aFrom, DateTime aTo, bool aWithUsd)
    {
      decimal eur_from = GetCurrencyRate(aDb, "EUR", aFrom);
      decimal eur_to = GetCurrencyRate(aDb, "EUR", aTo);
      if (eur_from.Equals(eur_to))
        if (aWithUsd)
          return !GetCurrencyRate(aDb, "USD", aFrom).Equals(GetCurrencyRate(aDb, "USD", aTo));
        else
          return false;
      else
        return true;
    }
    #endregion

    #region Admin methods
    /// <summary>
    /// Works on a copy, so replacing the CZK entry's code with a display label leaves the source
    /// items untouched. First throws InvalidOperationException when no entry has code CZK.
    /// </summary>
    public static List<DraviDorList> Admin_GetCurrencyList(DBLib aDb)
    {
      List<DraviDorList> list = DraviDorList.CopyList(Currency.GetCachedCurrencies3(aDb));
      DraviDorList c = list.First(l => l.Code == "CZK");
      c.Code = "Všechny měny";
      return list;
    }

    /// <summary>
    /// Takes the same copy and removes the CZK entry by reference; it also throws if CZK is absent.
    /// </summary>
    public static List<DraviDorList> Admin_GetCurrencyListDetail(DBLib aDb)
    {
      List<DraviDorList> list = DraviDorList.CopyList(Currency.GetCachedCurrencies3(aDb));
      DraviDorList c = list.Where(l => l.Code == "CZK").First();
      list.Remove(c);
      return list;
    }

    /// <summary>
    /// Appends an optional currency filter and one validity condition after WHERE, orders by code
    /// and start date, and maps each row.
    /// </summary>
    public static List<CurrencyRate> Admin_GetFilteredList(DBLib aDb, long aIdCurrency, long aValidityList, DateTime? aDate)
    {
			string sql = @"SELECT R.*, C.CODE, RM_CurrencyRate_pkg.ExistSpaceAfter(R.IDCURRENCYRATE) As ESA
									FROM RM_CURRENCY C 
									JOIN RM_CURRENCYRATE R ON R.IDCURRENCY = C.IDCURRENCY WHERE ";
			ParameterCollection pc = new ParameterCollection(aDb);
			// Ids of 1 or less add no filter, so the CZK id lists all currencies.
			if (aIdCurrency > 1)
			{
				sql += "C.IDCURRENCY = @IDC AND ";
				pc.AddLong("IDC", aIdCurrency);
			}
			// aValidityList has to be one of these four AdminCommon values, because WHERE is
			// already in the text and needs a condition after it.
			switch (aValidityList)
			{
				case AdminCommon.VALIDITY_ONLY_VALID:
					sql += "SYSDATE BETWEEN R.VALIDFROM AND R.VALIDTO AND R.VALIDFROM < R.VALIDTO";
					break;
				case AdminCommon.VALIDITY_VALID_AND_FUTURE:
					sql += "SYSDATE < R.VALIDTO AND R.VALIDFROM < R.VALIDTO";
					break;
				case AdminCommon.VALIDITY_ALL:
					sql += "R.VALIDFROM < R.VALIDTO";
					break;
				case AdminCommon.VALIDITY_BY_DATE:
					sql += "@D BETWEEN R.VALIDFROM AND R.VALIDTO AND R.VALIDFROM < R.VALIDTO";
					// aDate has to be set for this choice; with null, aDate.Value throws
					// InvalidOperationException.
					pc.AddDateTime("D", aDate.Value);
					break;
			}
			sql += "  ORDER BY C.CODE, R.VALIDFROM";
			DataTable dt  = new DataTable();
			aDb.FillDataTable(dt, sql, pc);
			List<CurrencyRate> list = new List<CurrencyRate>();
			foreach (DataRow dr in dt.Rows)
			{
				CurrencyRate cr = new CurrencyRate();
				cr.Id = Convert.ToInt64(dr["IDCURRENCYRATE"]);
				cr.IdCurrency = Convert.ToInt64(dr["IDCURRENCY"]);
				cr.CurrencyCode = dr["CODE"].ToString();
				cr.Rate = Convert.ToDecimal(dr["RATE"]);
				cr.ValidFrom = Convert.ToDateTime(dr["VALIDFROM"]);
				cr.ValidTo = Convert.ToDateTime(dr["VALIDTO"]);
				cr.CreatedBy = dr["CREATEDBY"].ToString();
				cr.CreatedAt = Convert.ToDateTime(dr["CREATEDAT"]);
				cr.EditedBy = dr["LASTLYEDITEDBY"].ToString();
				// An unedited row keeps EditedAt null, while EditedBy becomes an empty string
				// because DBNull.ToString returns one.
				if (dr["LASTLYEDITEDAT"] != DBNull.Value)
					cr.EditedAt = Convert.ToDateTime(dr["LASTLYEDITEDAT"]);
				cr.ExistSpaceAfter = dr["ESA"].ToString() == "Y";
				list.Add(cr);
			}
			return list;
    }

    /// <summary>
    /// Uses the same mapping as Admin_GetFilteredList but without the cancelled-period filter. An
    /// unknown id leaves no row, so Rows[0] throws IndexOutOfRangeException.
    /// </summary>
    public static CurrencyRate Admin_GetDetail(DBLib aDb, long aId)
    {
			string sql = @"SELECT R.*, C.CODE, RM_CurrencyRate_pkg.ExistSpaceAfter(R.IDCURRENCYRATE) As ESA
									FROM RM_CURRENCY C 
									JOIN RM_CURRENCYRATE R ON R.IDCURRENCY = C.IDCURRENCY
									WHERE IDCURRENCYRATE = @ID";
			ParameterCollection pc = new ParameterCollection(aDb);
			pc.AddLong("ID", aId);
			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, pc);
			DataRow dr = dt.Rows[0];
			CurrencyRate cr = new CurrencyRate();
			cr.Id = Convert.ToInt64(dr["IDCURRENCYRATE"]);
			cr.IdCurrency = Convert.ToInt64(dr["IDCURRENCY"]);
			cr.CurrencyCode = dr["CODE"].ToString();
			cr.Rate = Convert.ToDecimal(dr["RATE"]);
			cr.ValidFrom = Convert.ToDateTime(dr["VALIDFROM"]);
			cr.ValidTo = Convert.ToDateTime(dr["VALIDTO"]);
			cr.CreatedBy = dr["CREATEDBY"].ToString();
			cr.CreatedAt = Convert.ToDateTime(dr["CREATEDAT"]);
			cr.EditedBy = dr["LASTLYEDITEDBY"].ToString();
			if (dr["LASTLYEDITEDAT"] != DBNull.Value)
				cr.EditedAt = Convert.ToDateTime(dr["LASTLYEDITEDAT"]);
			cr.ExistSpaceAfter = dr["ESA"].ToString() == "Y";
			return cr;
		}

    /// <summary>
    /// Returns true when no other live period of the same currency touches ValidFrom to ValidTo.
    /// The four inclusive BETWEEN tests catch periods that start or end inside it and one that
    /// encloses it, so an existing period ending exactly at ValidFrom already fails the check.
    /// </summary>
    public bool CheckValidity(DBLib aDb)
    {
			string sql = @"SELECT COUNT(1)
									FROM RM_CURRENCYRATE
									WHERE IDCURRENCY = @IDC AND IDCURRENCYRATE <> @ID
									AND VALIDFROM < VALIDTO
									AND (VALIDFROM BETWEEN @VFROM AND @VTO OR VALIDTO BETWEEN @VFROM AND @VTO OR @VFROM BETWEEN VALIDFROM AND VALIDTO OR @VTO BETWEEN VALIDFROM AND VALIDTO)";
			ParameterCollection pc = new ParameterCollection(aDb);
			// For an unsaved period Id is null and -1 is compared instead, so no row is excluded
			// unless one has id -1.
			pc.AddLong("ID", Id ?? -1);
			pc.AddLong("IDC", IdCurrency);
			pc.AddDateTime("VFROM", ValidFrom);
			pc.AddDateTime("VTO", ValidTo);
			return aDb.GetLongResult(sql, pc) == 0;
    }

    /// <summary>
    /// SaveDetail does not call CheckValidity, so overlapping neighbours are cut back instead of
    /// rejected.
    /// </summary>
    public void SaveDetail(DBLib aDb, string aUser)
    {
      // The copy, the three trims and the save run in one transaction so other readers never see a
      // half-trimmed set of periods.
      aDb.BeginTransaction();
			try
			{
				// One timestamp shared by every row touched keeps the audit fields of this save
				// identical.
				DateTime now = DateTime.Now;
				// A period reaching past the new end from before or at the new start first gets its
				// part after the new end copied into a period of its own.
				string sql = @"INSERT INTO RM_CURRENCYRATE (IDCURRENCYRATE, IDCURRENCY, RATE, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
									SELECT RM_CURRENCYRATE_SEQ.NEXTVAL, IDCURRENCY, RATE, @VTO + (1/86400), VALIDTO, @U, @NOW FROM RM_CURRENCYRATE
									WHERE IDCURRENCY = @IDC AND IDCURRENCYRATE <> @ID
									AND VALIDFROM < VALIDTO
									AND VALIDFROM <= @VFROM AND VALIDTO > @VTO";
				ParameterCollection pc = new ParameterCollection(aDb);
				pc.AddLong("ID", Id ?? -1);
				pc.AddLong("IDC", IdCurrency);
				pc.AddDateTime("VFROM", ValidFrom);
				pc.AddDateTime("VTO", ValidTo);
				pc.AddDateTime("NOW", now);
				pc.AddString("U", aUser);
				// This has to run before the next update, which cuts the same enclosing period
				// back and would lose its tail. Example: an existing period from day 1 to day 31
				// and a new one from day 10 to day 20 give a copy from one second after day 20 to
				// day 31. The original then ends one second before day 10.
				aDb.ExecuteNonQuery(sql, pc);

				// Ends any period that runs past ValidFrom one second before it. A period starting
				// exactly at ValidFrom ends up with VALIDTO before VALIDFROM and drops out like a
				// cancelled one.
				sql = @"UPDATE RM_CURRENCYRATE SET VALIDTO = @VFROM - (1/86400), LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCY = @IDC AND IDCURRENCYRATE <> @ID
									AND VALIDFROM < VALIDTO
									AND VALIDFROM <= @VFROM AND VALIDTO > @VFROM";
				pc = new ParameterCollection(aDb);
				pc.AddLong("ID", Id ?? -1);
				pc.AddLong("IDC", IdCurrency);
				pc.AddDateTime("VFROM", ValidFrom);
				pc.AddDateTime("NOW", now);
				pc.AddString("U", aUser);
				aDb.ExecuteNonQuery(sql, pc);

				// Moves the start of any period still overlapping ValidTo to one second after it.
				// Periods cut by the previous step now end before ValidFrom and no longer match,
				// and one ending exactly at ValidTo becomes cancelled.
				sql = @"UPDATE RM_CURRENCYRATE SET VALIDFROM = @VTO + (1/86400), LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCY = @IDC AND IDCURRENCYRATE <> @ID
									AND VALIDFROM < VALIDTO
									AND VALIDTO >= @VTO AND VALIDFROM < @VTO";
				pc = new ParameterCollection(aDb);
				pc.AddLong("ID", Id ?? -1);
				pc.AddLong("IDC", IdCurrency);
				pc.AddDateTime("VTO", ValidTo);
				pc.AddDateTime("NOW", now);
				pc.AddString("U", aUser);
				aDb.ExecuteNonQuery(sql, pc);

				// Periods lying wholly inside the new range are collapsed to zero length rather
				// than deleted, so the VALIDFROM < VALIDTO filters skip them.
				sql = @"UPDATE RM_CURRENCYRATE SET VALIDTO = VALIDFROM, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCY = @IDC AND IDCURRENCYRATE <> @ID
									AND VALIDFROM < VALIDTO
									AND VALIDTO <= @VTO AND VALIDFROM >= @VFROM";
				pc = new ParameterCollection(aDb);
				pc.AddLong("ID", Id ?? -1);
				pc.AddLong("IDC", IdCurrency);
				pc.AddDateTime("VFROM", ValidFrom);
				pc.AddDateTime("VTO", ValidTo);
				pc.AddDateTime("NOW", now);
				pc.AddString("U", aUser);
				aDb.ExecuteNonQuery(sql, pc);

				// An existing row gets its rate and bounds rewritten, while its stored currency
				// column is left as it is.
				if (Id.HasValue)
				{
					sql = @"UPDATE RM_CURRENCYRATE SET RATE = @R, VALIDFROM = @VFROM, VALIDTO = @VTO, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
									WHERE IDCURRENCYRATE = @ID";
					pc = new ParameterCollection(aDb);
					pc.AddLong("ID", Id.Value);
					pc.AddDecimal("R", Rate);
					pc.AddDateTime("VFROM", ValidFrom);
					pc.AddDateTime("VTO", ValidTo);
					pc.AddDateTime("NOW", now);
					pc.AddString("U", aUser);
					aDb.ExecuteNonQuery(sql, pc);
				}
				else
				{
					// The new id comes from RM_CURRENCYRATE_SEQ inside the statement and is not
					// read back, so Id stays null on this object after saving.
					sql = @"INSERT INTO RM_CURRENCYRATE (IDCURRENCYRATE, IDCURRENCY, RATE, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
								VALUES (RM_CURRENCYRATE_SEQ.NEXTVAL, @IDC, @R, @VFROM, @VTO, @U, @NOW)";
					pc = new ParameterCollection(aDb);
					pc.AddLong("IDC", IdCurrency);
					pc.AddDecimal("R", Rate);
					pc.AddDateTime("VFROM", ValidFrom);
					pc.AddDateTime("VTO", ValidTo);
					pc.AddDateTime("NOW", now);
					pc.AddString("U", aUser);
					aDb.ExecuteNonQuery(sql, pc);
				}
				aDb.CommitTransaction();
			}
			catch (Exception exc)
      {
        log.Error(exc);
        // Rollback undoes the tail copy and the trims together with the failed write, and throw;
        // rethrows the original exception with its stack trace.
        aDb.RollbackTransaction();
        throw;
      }
		}
		#endregion
  }
}
