/*
 * Reads and writes rating discounts, which are percentage-style decimal values stored per rating
 * segment and rating with a validity period, in the Oracle table RM_RATINGDISCOUNT. The static
 * readers cover three needs: a filtered list for administration, a detail by id and a lookup of
 * the record valid at a given moment. Each reader joins to the segment and rating tables to pick
 * up display names. Before saving, callers can use ExistConflict to learn whether the new period
 * overlaps others. SaveDetail then trims every overlapping period for the same segment and rating,
 * and inserts or updates the record, all inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using cz.belletix.db;
using log4net;

namespace NORSATIX.Isor.Common.Lists
{
	public class RatingDiscount
	{
		/// <summary>
		/// Null until the record has been read from the database; SaveDetail inserts when it is
		/// null and updates when it has a value.
		/// </summary>
		public long? Id { get; private set; }
		public long IdRatingType { get; set; }
		public string RatingTypeName { get; set; }
		public long IdRating { get; set; }
		public string RatingName { get; set; }
		public decimal Discount { get; set; }
		public DateTime ValidFrom { get; set; }
		public DateTime ValidTo { get; set; }
		public string CreatedBy { get; private set; }
		public DateTime? CreatedAt { get; private set; }
		public string EditedBy { get; private set; }
		public DateTime? EditedAt { get; private set; }

		/// <summary>
		/// Builds the WHERE clause step by step, adding each filter and its bind parameter together
		/// so the SQL and the parameter collection always match; any failure is logged and rethrown
		/// as a DataException that wraps the original.
		/// </summary>
		public static DataTable Admin_GetFilteredList(DBLib aDb, long aIdRatingType, long aIdRating, long aValidityList, DateTime? aDate)
		{
			try
			{
				ParameterCollection paramsR = new ParameterCollection(aDb);
				String sqlR =	@"SELECT R.*, W.NAME RATING, S.NAME RATINGTYPE
								  FROM RM_RATINGDISCOUNT R 
								  JOIN RM_RATINGSEGMENT S ON S.IDRATINGSEGMENT = R.IDRATINGSEGMENT
								  JOIN RM_RATINGWORLD W ON W.IDRATINGWORLD = R.IDRATING 
								  WHERE S.IDRATINGSEGMENT IS NOT NULL ";
				// A value that matches none of the three cases adds no date filter, so every
				// period is listed.
				switch (aValidityList)
				{
					case (long)VALIDITYLIST.ACTUAL:
						sqlR += "AND @NOW BETWEEN R.VALIDFROM AND R.VALIDTO ";
						paramsR.AddDateTime("NOW", DateTime.Now);
						break;
					case (long)VALIDITYLIST.PLANNED:
						// Lists periods running now plus future ones; the VALIDTO > VALIDFROM test
						// drops zero-length periods, which SaveDetail produces when it overrides a
						// period entirely.
						sqlR += "AND (@NOW BETWEEN R.VALIDFROM AND R.VALIDTO OR (R.VALIDFROM > @NOW AND R.VALIDTO > @NOW AND R.VALIDTO > R.VALIDFROM)) ";
						paramsR.AddDateTime("NOW", DateTime.Now);
						break;
					case (long)VALIDITYLIST.DATE:
						sqlR += "AND @DAT BETWEEN R.VALIDFROM AND R.VALIDTO ";
						// With DATE the caller must pass a date, because Value on a null DateTime?
						// throws, and the catch below turns that into a DataException.
						paramsR.AddDateTime("DAT", aDate.Value);
						break;
				}
				// Zero means no segment filter, the same value that RatingType.NonSelected holds.
				if (aIdRatingType != 0)
				{
					sqlR += "AND R.IDRATINGSEGMENT = @RS ";
					paramsR.AddLong("RS", aIdRatingType);
				}
				if (aIdRating != (long)RATINGS.ALL)
				{
					sqlR += "AND R.IDRATING = @RAT ";
					paramsR.AddLong("RAT", aIdRating);
				}
				// DECODE gives 2 to rating names exactly three characters long and 1 to all
				// others, so within a segment a name such as "ABC" sorts after "AB" and "ABCD";
				// newest period first within a name.
				sqlR += "ORDER BY R.IDRATINGSEGMENT, DECODE(Length(W.NAME), 3, 2, 1), W.NAME, R.VALIDFROM DESC";

				DataTable dtR = aDb.GetDataTable(sqlR, paramsR);
				return dtR;
			}
			catch (Exception e)
			{
				log.Error(e);
				throw new DataException("Not found records for Rating discount", e);
			}
		}

		/// <summary>
		/// Returns an empty object with a null Id, rather than throwing, when no row has the given
		/// id.
		/// </summary>
		public static RatingDiscount GetDetail(DBLib aDb, long aIdRatingDiscount) 
		{
			try
			{
				String sql = @"SELECT R.*, W.NAME RATING, S.NAME RATINGTYPE
								  FROM RM_RATINGDISCOUNT R 
								  JOIN RM_RATINGSEGMENT S ON S.IDRATINGSEGMENT = R.IDRATINGSEGMENT
								  JOIN RM_RATINGWORLD W ON W.IDRATINGWORLD = R.IDRATING
								  WHERE R.IDRATINGDISCOUNT = @ID";

				ParameterCollection paramC = new ParameterCollection(aDb);
				paramC.AddLong("ID", aIdRatingDiscount);

				DataTable dt = new DataTable();

				aDb.FillDataTable(dt, sql, paramC);

				RatingDiscount ret = new RatingDiscount();

				if (dt.Rows.Count > 0)
				{
					var dr = dt.Rows[0];
					ret.Id = Convert.ToInt64(dr["IDRATINGDISCOUNT"]);
					ret.IdRatingType = Convert.ToInt64(dr["IDRATINGSEGMENT"]);
					ret.RatingTypeName = dr["RATINGTYPE"].ToString();
					ret.IdRating = Convert.ToInt64(dr["IDRATING"]);
					ret.RatingName = dr["RATING"].ToString();
					ret.Discount = Convert.ToDecimal(dr["DISCOUNT"]);
					ret.ValidFrom = Convert.ToDateTime(dr["VALIDFROM"]);
					ret.ValidTo = Convert.ToDateTime(dr["VALIDTO"]);
					ret.CreatedBy = dr["CREATEDBY"].ToString();
					ret.CreatedAt = Convert.ToDateTime(dr["CREATEDAT"]);
					ret.EditedBy = dr["LASTLYEDITEDBY"].ToString();
					// The last-edit columns are empty on records never edited, so EditedAt stays
					// null in that case.
					if (dr["LASTLYEDITEDAT"] != DBNull.Value)
					{
						ret.EditedAt = Convert.ToDateTime(dr["LASTLYEDITEDAT"]);
					} 
				}

				return ret;
			}
			catch (Exception e)
			{
				log.Error(e);
				throw new DataException("Not found Rating discount for IdRatingDiscount=" + aIdRatingDiscount, e);
			}
		}

		/// <summary>
		/// Finds the discount whose period contains aDate for the given segment and rating; if the
		/// query finds nothing, the result is an empty object with a null Id.
		/// </summary>
		public static RatingDiscount GetValidDetail(DBLib aDb, long aIdRatingType, long aIdRating, DateTime aDate)
		{
			try
			{
				RatingDiscount ret = new RatingDiscount();

				String sql = @"SELECT R.*, W.NAME RATING, S.NAME RATINGTYPE
								  FROM RM_RATINGDISCOUNT R 
								  JOIN RM_RATINGSEGMENT S ON S.IDRATINGSEGMENT = R.IDRATINGSEGMENT
								  JOIN RM_RATINGWORLD W ON W.IDRATINGWORLD = R.IDRATING
								  WHERE R.IDRATINGSEGMENT = @IDRS AND R.IDRATING = @IDRAT AND @DAT BETWEEN R.VALIDFROM AND R.VALIDTO";

				ParameterCollection paramC = new ParameterCollection(aDb);
				paramC.AddLong("IDRS", aIdRatingType);
				paramC.AddLong("IDRAT", aIdRating);
				paramC.AddDateTime("DAT", aDate);

				DataTable dt = new DataTable();

				aDb.FillDataTable(dt, sql, paramC);


				// Only the first row is read; when several periods contain aDate, the row that is
				// used depends on the order the database returns them in.
				if (dt.Rows.Count > 0)
				{
					var dr = dt.Rows[0];
					ret = new RatingDiscount();
					ret.Id = Convert.ToInt64(dt.Rows[0]["IDRATINGDISCOUNT"]);
					ret.IdRatingType = Convert.ToInt64(dr["IDRATINGSEGMENT"]);
					ret.RatingTypeName = dr["RATINGTYPE"].ToString();
					ret.IdRating = Convert.ToInt64(dr["IDRATING"]);
					ret.RatingName = dr["RATING"].ToString();
					ret.Discount = Convert.ToDecimal(dt.Rows[0]["DISCOUNT"]);
					ret.ValidFrom = Convert.ToDateTime(dt.Rows[0]["VALIDFROM"]);
					ret.ValidTo = Convert.ToDateTime(dt.Rows[0]["VALIDTO"]);
					ret.CreatedBy = dt.Rows[0]["CREATEDBY"].ToString();
					ret.CreatedAt = Convert.ToDateTime(dt.Rows[0]["CREATEDAT"]);
					ret.EditedBy = dt.Rows[0]["LASTLYEDITEDBY"].ToString();
					ret.EditedAt = dr["LASTLYEDITEDAT"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dt.Rows[0]["LASTLYEDITEDAT"]);
				}

				return ret;
			}
			catch (Exception e)
			{
				log.Error(e);
				throw new DataException("Not found RatingDiscount for date =" + aDate.ToShortDateString(),e);
			}
		}

		/// <summary>
		/// Same lookup as GetValidDetail, but fetches only the id through GetLongResult and has no
		/// exception wrapping.
		/// </summary>
		public static long GetValidIdRatingDiscount(DBLib aDb, long aIdRatingType, long aIdRating, DateTime aDate)
		{

			String sql = @"SELECT IDRATINGDISCOUNT 
								  FROM RM_RATINGDISCOUNT R 
								  JOIN RM_RATINGSEGMENT S ON S.IDRATINGSEGMENT = R.IDRATINGSEGMENT
								  JOIN RM_RATINGWORLD W ON W.IDRATINGWORLD = R.IDRATING
								  WHERE R.IDRATINGSEGMENT = @IDRS AND R.IDRATING = @IDRAT AND @DAT BETWEEN R.VALIDFROM AND R.VALIDTO";

			ParameterCollection paramC = new ParameterCollection(aDb);
			paramC.AddLong("IDRS", aIdRatingType);
			paramC.AddLong("IDRAT", aIdRating);
			paramC.AddDateTime("DAT", aDate);

			return aDb.GetLongResult(sql, paramC);

		}

		/// <summary>
		/// True when at least one period for this segment and rating contains aDate.
		/// </summary>
		public static bool ExistForIdRating(DBLib aDb, long aIdRatingType, long aIdRating, DateTime aDate)
		{
			String sql = @"SELECT COUNT(1)
								  FROM RM_RATINGDISCOUNT R 
								  JOIN RM_RATINGSEGMENT S ON S.IDRATINGSEGMENT = R.IDRATINGSEGMENT
								  JOIN RM_RATINGWORLD W ON W.IDRATINGWORLD = R.IDRATING
								  WHERE R.IDRATINGSEGMENT = @IDRS AND R.IDRATING = @IDRAT AND @DAT BETWEEN R.VALIDFROM AND R.VALIDTO";

			ParameterCollection paramC = new ParameterCollection(aDb);
			paramC.AddLong("IDRS", aIdRatingType);
			paramC.AddLong("IDRAT", aIdRating);
			paramC.AddDateTime("DAT", aDate);

			return aDb.GetLongResult(sql, paramC) > 0;
		
		}

		/// <summary>
		/// Runs three counts against the stored periods, each for the same segment and rating and
		/// excluding this record itself, and reports true if any count is above zero. Only periods
		/// with VALIDFROM &lt; VALIDTO take part, so zero-length periods never conflict.
		/// </summary>
		public bool ExistConflict(DBLib aDb)
		{
			long existingRecords = 0;

			#region Existující přes začátek platnosti
			// Periods that cover the new start; for a new period from day 10 to day 20, an
			// existing period from day 1 to day 15 matches here.
			String sqlR = @"SELECT COUNT(1) FROM RM_RATINGDISCOUNT
								WHERE IDRATINGDISCOUNT <> @ID AND IDRATING = @IDRAT AND IDRATINGSEGMENT = @IDRS
								AND VALIDFROM < VALIDTO
								AND VALIDFROM <= @VFROM AND VALIDTO > @VFROM";
			
			ParameterCollection paramsR = new ParameterCollection(aDb);
			// A record not yet saved uses -1, so it is compared with every row whose id isn't -1.
			paramsR.AddLong("ID", Id ?? -1);
			paramsR.AddLong("IDRAT", IdRating);
			paramsR.AddLong("IDRS", IdRatingType);
			paramsR.AddDateTime("VFROM", ValidFrom);
			existingRecords += aDb.GetLongResult(sqlR, paramsR);

			#endregion

			#region Existující přes konec platnosti
			// Periods that cover the new end; with new day 10 to day 20, an existing period from
			// day 15 to day 25 matches here.
			sqlR = @"SELECT COUNT(1) FROM RM_RATINGDISCOUNT
								WHERE IDRATINGDISCOUNT <> @ID AND IDRATING = @IDRAT AND IDRATINGSEGMENT = @IDRS
								AND VALIDFROM < VALIDTO
								AND VALIDTO >= @VTO AND VALIDFROM < @VTO";
			
			paramsR = new ParameterCollection(aDb);
			paramsR.AddLong("ID", Id ?? -1);
			paramsR.AddLong("IDRAT", IdRating);
			paramsR.AddLong("IDRS", IdRatingType);
			paramsR.AddDateTime("VTO", ValidTo);
			existingRecords += aDb.GetLongResult(sqlR, paramsR);

			#endregion

			#region Existující uvnitř platnosti
			// Periods lying wholly inside the new one, for example day 12 to day 18; a period can
			// match more than one query, but only the sum's sign matters.
			sqlR = @"SELECT COUNT(1) FROM RM_RATINGDISCOUNT
								WHERE IDRATINGDISCOUNT <> @ID AND IDRATING = @IDRAT AND IDRATINGSEGMENT = @IDRS
								AND VALIDFROM < VALIDTO
								AND VALIDTO <= @VTO AND VALIDFROM >= @VFROM";
			
			paramsR = new ParameterCollection(aDb);
			paramsR.AddLong("ID", Id ?? -1);
			paramsR.AddLong("IDRAT", IdRating);
			paramsR.AddLong("IDRS", IdRatingType);
			paramsR.AddDateTime("VFROM", ValidFrom);
			paramsR.AddDateTime("VTO", ValidTo);
			existingRecords += aDb.GetLongResult(sqlR, paramsR);

			#endregion

			return existingRecords > 0;
		}

		/// <summary>
		/// Uses the same three overlap conditions as ExistConflict. Instead of counting, it
		/// rewrites the other periods so the saved period has no overlap, then writes this record.
		/// Everything runs in one transaction that is rolled back on any error.
		/// </summary>
		public void SaveDetail(DBLib aDb, string aUser)
		{
			aDb.BeginTransaction();

			try
			{
				// One timestamp is used for every edit and for the insert, so all rows touched by
				// this save carry the same time.
				DateTime now = DateTime.Now;

				#region Všechny existující => konec o sekundu dřív
				// In Oracle date arithmetic 1/86400 of a day is one second, so a period covering
				// the new start now ends one second before it. For an enclosing period from day 1
				// to day 30 and a new period from day 10 to day 20, the period becomes day 1 to
				// day 10 minus one second.
				String sqlR = @"UPDATE RM_RATINGDISCOUNT SET VALIDTO = @VFROM - (1/86400), LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
								WHERE IDRATINGDISCOUNT <> @ID AND IDRATING = @IDRAT AND IDRATINGSEGMENT = @IDRS
								AND VALIDFROM < VALIDTO
								AND VALIDFROM <= @VFROM AND VALIDTO > @VFROM";

				ParameterCollection paramsR = new ParameterCollection(aDb);
				paramsR.AddLong("ID", Id ?? -1);
				paramsR.AddLong("IDRAT", IdRating);
				paramsR.AddLong("IDRS", IdRatingType);
				paramsR.AddDateTime("VFROM", ValidFrom);

				paramsR.AddDateTime("NOW", now);
				paramsR.AddString("U", aUser);
				aDb.ExecuteNonQuery(sqlR, paramsR);

				#endregion

				#region Všechny existující => začátek o sekundu později
				// The shifted periods now start one second after the new end. The step before has
				// already shortened any enclosing period so that it ends before @VTO, which means
				// that period no longer matches here and its part after the new end is not kept.
				sqlR = @"UPDATE RM_RATINGDISCOUNT SET VALIDFROM = @VTO + (1/86400), LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
								WHERE IDRATINGDISCOUNT <> @ID AND IDRATING = @IDRAT AND IDRATINGSEGMENT = @IDRS
								AND VALIDFROM < VALIDTO
								AND VALIDTO >= @VTO AND VALIDFROM < @VTO";

				paramsR = new ParameterCollection(aDb);
				paramsR.AddLong("ID", Id ?? -1);
				paramsR.AddLong("IDRAT", IdRating);
				paramsR.AddLong("IDRS", IdRatingType);
				paramsR.AddDateTime("VTO", ValidTo);

				paramsR.AddDateTime("NOW", now);
				paramsR.AddString("U", aUser);
				aDb.ExecuteNonQuery(sqlR, paramsR);

			#endregion


				#region Všechny existující uvnitř => VALIDTO = VALIDFROM
				// Periods fully inside the new one become zero length instead of being deleted, so
				// they remain in the table but drop out of every VALIDFROM < VALIDTO filter.
				sqlR = @"UPDATE RM_RATINGDISCOUNT SET VALIDTO = VALIDFROM, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
								WHERE IDRATINGDISCOUNT <> @ID AND IDRATING = @IDRAT AND IDRATINGSEGMENT = @IDRS
								AND VALIDFROM < VALIDTO
								AND VALIDTO <= @VTO AND VALIDFROM >= @VFROM";

				paramsR = new ParameterCollection(aDb);
				paramsR.AddLong("ID", Id ?? -1);
				paramsR.AddLong("IDRAT", IdRating);
				paramsR.AddLong("IDRS", IdRatingType);
				paramsR.AddDateTime("VFROM", ValidFrom);
				paramsR.AddDateTime("VTO", ValidTo);

				paramsR.AddDateTime("NOW", now);
				paramsR.AddString("U", aUser);
				aDb.ExecuteNonQuery(sqlR, paramsR);

			#endregion

				// Runs last, so the trimming steps above never see this record's new values; the
				// update also excludes itself from them through @ID.
				if (Id.HasValue)
				{
					sqlR = @"UPDATE RM_RATINGDISCOUNT SET IDRATINGSEGMENT = @IDRS, IDRATING = @IDR, DISCOUNT = @PCM, 
					VALIDFROM = @VFROM, VALIDTO = @VTO, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
					WHERE IDRATINGDISCOUNT = @ID";

					paramsR = new ParameterCollection(aDb);
					paramsR.AddLong("ID", Id.Value);
					paramsR.AddLong("IDRS", IdRatingType);
					paramsR.AddLong("IDR", IdRating);
					paramsR.AddDecimal("PCM", Discount);
					paramsR.AddDateTime("VFROM", ValidFrom);
					paramsR.AddDateTime("VTO", ValidTo);

					paramsR.AddDateTime("NOW", now);
					paramsR.AddString("U", aUser);
					aDb.ExecuteNonQuery(sqlR, paramsR);
				}
				else
				{
					/*insert nové slevy*/
					sqlR = @"INSERT INTO RM_RATINGDISCOUNT (IDRATINGDISCOUNT, IDRATINGSEGMENT, IDRATING, DISCOUNT, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
				VALUES (RM_RATINGDISCOUNT_SEQ.NEXTVAL, @IDRS, @IDR, @PCM, @VFROM, @VTO, @U, @NOW)";

					// The id comes from RM_RATINGDISCOUNT_SEQ inside the SQL, so Id on this object
					// stays null after the insert.
					paramsR = new ParameterCollection(aDb);
					paramsR.AddLong("IDRS", IdRatingType);
					paramsR.AddLong("IDR", IdRating);
					paramsR.AddDecimal("PCM", Discount);
					paramsR.AddDateTime("VFROM", ValidFrom);
					paramsR.AddDateTime("VTO", ValidTo);

					paramsR.AddDateTime("NOW", now);
					paramsR.AddString("U", aUser);

					aDb.ExecuteNonQuery(sqlR, paramsR);
				}
				
				
				aDb.CommitTransaction();
			}
			catch (Exception e)
			{
				log.Error(e);
				// Undoes any trimming already done, so a failed save leaves the other periods
				// unchanged; throw without an argument keeps the original stack trace.
				aDb.RollbackTransaction();
				throw;
			}
		}


		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Public, static and mutable, so a change made by any caller is seen by every other caller
		/// in the process.
		/// </summary>
		public static List<long> validKzTypes = new List<long>
		                                        	{
														10713,
														10707,
														10701,
                                                            10208,
                                                            20503,
                                                            20102,
                                                            20101,
                                                            20103,
                                                            20105,
                                                            20104,
                                                            20108,
                                                            20110,
                                                            20107,
                                                            20306,
                                                            20308,
                                                            20109,
                                                            20106,
                                                            20302,
                                                            20304,
                                                            20305,
                                                            20301,
                                                            20201,
                                                            20202

                                                };
	}
}
