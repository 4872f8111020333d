/*
 * Loads rating entries (id, code, name) from the rating tables, keeping only rows whose validity
 * ranges contain the current database date, and turns each row into a Rating through MapEntity.
 * GetRatings and GetAllSegmentRatings keep their lists in the ASP.NET cache for 20 minutes, so
 * they need a current HttpContext. Lookups by id, code or name search the segment-wide list from
 * GetAllSegmentRatings, while the IsRatingValidInSegment overloads search the narrower list from
 * GetRatings. GetPartnerRating and GetAllRatings run their own uncached queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cz.belletix.db;
using System.Data;
using System.Web;
using NORSATIX.Isor.Common;

namespace NORSATIX.Isor.Common.Lists
{
	public class Rating : DraviDorList
	{
		/// <summary>
		/// The same value 100 is excluded as a literal IDRATINGWORLD in the GetPartnerRating query.
		/// </summary>
		public const long NonSelected = 100;

		public static List<Rating> GetRatings(DBLib aDb, long aIdRatingType, RatingSegment aRatingSegment)
		{
            // The cache key combines the segment and the id, so each pair gets its own 20-minute
            // list.
            if (HttpContext.Current.Cache["ISOR_Rating_" + aRatingSegment + "_" + aIdRatingType] == null)
            {
                // The DECODE puts names exactly three characters long after all other names, and
                // each group is sorted by name: "A1" and "B" come before "AAA".
                string vSql = @"SELECT RW.IDRATINGWORLD, RW.CODE, RW.NAME
										FROM RM_RATINGWORLDGROUP RWG
										JOIN RM_RATINGWORLDINGRP RIG ON (RWG.IDRATINGWORLDGROUP = RIG.IDRATINGWORLDGROUP)
										JOIN RM_RATINGSEGMENT RS ON (RIG.IDRATINGSEGMENT = RS.IDRATINGSEGMENT)
										JOIN RM_RATINGWORLD RW ON (RIG.IDRATINGWORLD = RW.IDRATINGWORLD)
										WHERE RWG.CODE = @SEGMENT
										AND SYSDATE BETWEEN RWG.VALIDFROM AND RWG.VALIDTO
										AND SYSDATE BETWEEN RIG.VALIDFROM AND RIG.VALIDTO
										AND RS.IDRATINGSEGMENT = @ID
										AND SYSDATE BETWEEN RW.VALIDFROM AND RW.VALIDTO
										ORDER BY DECODE(Length(RW.NAME), 3, 2, 1), RW.NAME";

                using (DataTable vTable = new DataTable())
                {
                    ParameterCollection vPars = new ParameterCollection(aDb);
                    vPars.AddLong("ID", aIdRatingType);
                    vPars.AddString("SEGMENT", aRatingSegment);

                    aDb.FillDataTable(vTable, vSql, vPars);

                    List<Rating> result = new List<Rating>();

                    foreach (DataRow row in vTable.Rows)
                    {
                        // The Rating is added to the list before it is filled, which works because
                        // MapEntity fills this same object through its reference.
                        Rating r = new Rating();
                        result.Add(r);
                        MapEntity(row, ref r);
                    }
                    // The expiry is absolute, so the list is reloaded 20 minutes after insertion
                    // however often it is read; the same list instance is both stored and
                    // returned.
                    HttpContext.Current.Cache.Insert("ISOR_Rating_" + aRatingSegment + "_" + aIdRatingType, result, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration);
                    return result;
                }
            }

            return (List<Rating>)HttpContext.Current.Cache["ISOR_Rating_" + aRatingSegment + "_" + aIdRatingType];
		}

        public static List<Rating> GetAllSegmentRatings(DBLib aDb, RatingSegment aRatingSegment)
        {
            if (HttpContext.Current.Cache["ISOR_RatingAll_" + aRatingSegment] == null)
            {
                // There is no join to the segment table here, so one rating can be reached through
                // several group rows; DISTINCT collapses those duplicates, and the list is sorted
                // by name only.
                string vSql = @"SELECT DISTINCT(RW.IDRATINGWORLD) IDRATINGWORLD, RW.CODE, RW.NAME
															FROM RM_RATINGWORLDGROUP RWG
															JOIN RM_RATINGWORLDINGRP RIG ON (RWG.IDRATINGWORLDGROUP = RIG.IDRATINGWORLDGROUP)
															JOIN RM_RATINGWORLD RW ON (RIG.IDRATINGWORLD = RW.IDRATINGWORLD)
															WHERE RWG.CODE = @SEGMENT
															AND SYSDATE BETWEEN RWG.VALIDFROM AND RWG.VALIDTO
															AND SYSDATE BETWEEN RIG.VALIDFROM AND RIG.VALIDTO
															AND SYSDATE BETWEEN RW.VALIDFROM AND RW.VALIDTO
															ORDER BY RW.NAME";

                using (DataTable vTable = new DataTable())
                {
                    ParameterCollection vPars = new ParameterCollection(aDb);
                    vPars.AddString("SEGMENT", aRatingSegment);

                    aDb.FillDataTable(vTable, vSql, vPars);

                    List<Rating> result = new List<Rating>();

                    foreach (DataRow row in vTable.Rows)
                    {
                        Rating r = new Rating();
                        result.Add(r);
                        MapEntity(row, ref r);
                    }
                    HttpContext.Current.Cache.Insert("ISOR_RatingAll_" + aRatingSegment, result, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration);
                    return result;
                }
            }

            return (List<Rating>)HttpContext.Current.Cache["ISOR_RatingAll_" + aRatingSegment];
		}

		/// <summary>
		/// Searches the whole segment regardless of rating type and returns null when no id
		/// matches.
		/// </summary>
		public static Rating GetRatingById(DBLib aDb, RatingSegment aRatingSegment, long aIdRating)
		{
			return GetAllSegmentRatings(aDb, aRatingSegment).Where(r => r.Id == aIdRating).FirstOrDefault();
		}

		/// <summary>
		/// Code comparison is ordinal and case-sensitive; on duplicate codes the first match in
		/// name order wins.
		/// </summary>
		public static Rating GetRatingByCode(DBLib aDb, RatingSegment aRatingSegment, string aCode)
		{
			return GetAllSegmentRatings(aDb, aRatingSegment).Where(r => r.Code == aCode).FirstOrDefault();
		}

		/// <summary>
		/// Returns the id boxed as object, or null when the code is unknown.
		/// </summary>
		public static object GetIdRatingByCodeSafe(DBLib aDb, RatingSegment aRatingSegment, string aCode)
		{
			Rating rating = GetRatingByCode(aDb, aRatingSegment, aCode);

			if (rating == null)
				return null;

			return rating.Id;
		}

		public static Rating GetRatingByName(DBLib aDb, RatingSegment aRatingSegment, string aName)
		{
			return GetAllSegmentRatings(aDb, aRatingSegment).Where(r => r.Name == aName).FirstOrDefault();
		}

		/// <summary>
		/// If the exact name is not found, one retry is made with the decimal separator swapped,
		/// for example "1.5" becomes "1,5". A name containing a '.' only has its '.' characters
		/// replaced. The retry reads the same cached list.
		/// </summary>
		public static object GetIdRatingByNameSafe(DBLib aDb, RatingSegment aRatingSegment, string aName)
		{
			Rating rating = GetRatingByName(aDb, aRatingSegment, aName);

			if (rating == null)
			{
				if (aName.Contains('.'))
					rating = GetRatingByName(aDb, aRatingSegment, aName.Replace('.', ','));
				else if (aName.Contains(','))
					rating = GetRatingByName(aDb, aRatingSegment, aName.Replace(',', '.'));

				if (rating == null)
					return null;
			}

			return rating.Id;
		}


		/// <summary>
		/// Unlike the lookups above, this checks the list restricted by rating type as well as by
		/// segment.
		/// </summary>
		public static bool IsRatingValidInSegment(DBLib aDb, long aIdRating, long aIdRatingType, RatingSegment aRatingSegment)
		{
			return GetRatings(aDb, aIdRatingType, aRatingSegment).Exists(r => r.Id == aIdRating);
		}

        public static bool IsRatingValidInSegment(DBLib aDb, string aRatingName, long aIdRatingType, RatingSegment aRatingSegment)
		{
			return GetRatings(aDb, aIdRatingType, aRatingSegment).Exists(r => r.Name == aRatingName);
		}

        /// <summary>
        /// The type code is first resolved to an id; .Value throws InvalidOperationException when
        /// that id is null.
        /// </summary>
        public static bool IsRatingValidInSegment(DBLib aDb, string aRatingName, string aRatingTypeCode, RatingSegment aRatingSegment)
        {
            long? idRatingType = RatingType.GetByCode(aDb, aRatingTypeCode).Id;
            return GetRatings(aDb, idRatingType.Value, aRatingSegment).Exists(r => r.Name == aRatingName);
        }

       
        /// <summary>
        /// Finds the partner's newest rating from non-canceled RATINGFILE folders that are marked
        /// valid, whose validity range contains aFrom, and whose segment code equals aType. Returns
        /// "" when nothing matches, the rating name when it passes the CUSTOMER check, and
        /// "INVALID" otherwise.
        /// </summary>
        public static string GetPartnerRating(DBLib aDb, long aIdPartner, string aType, DateTime aFrom)
        {
            ParameterCollection pars = new ParameterCollection(aDb);
            DataTable rating = new DataTable();

            string sql = @"SELECT RW.NAME, RW.IDRATINGWORLD, RS.IDRATINGSEGMENT
																FROM RM_PARTNERFOLDER PF 
																JOIN RM_FOLDER F ON (F.IDFOLDER = PF.IDFOLDER) 
																JOIN RM_FOLDEREX FEX ON (FEX.IDFOLDER = F.IDFOLDER) 
																JOIN RM_FOLDERTYPE FT ON (FT.IDFOLDERTYPE = F.IDFOLDERTYPE) 
																JOIN RM_FOLDERSTATETYPE FS ON (FS.IDFOLDERSTATETYPE = F.IDFOLDERSTATETYPE) 
																JOIN RM_DOCUMENT D ON (D.IDDOCUMENT = RM_Folder_pkg.GetFolderValidIdDocByTypeCode(F.IdFolder, 'RARI/001')) 
																JOIN RM_DOCUMENTITEM DI ON (DI.IDDOCUMENT = D.IDDOCUMENT) 
																JOIN RM_DOCUMENTITEMEX DIEX ON (DIEX.IDDOCUMENTITEM = DI.IDDOCUMENTITEM)
																JOIN RM_RATINGWORLD RW ON DIEX.IDRATINGCUST = RW.IDRATINGWORLD
																JOIN RM_RATINGSEGMENT RS ON RS.NAME = DIEX.CORPSME
																WHERE PF.IDPARTNER = @IDP 
																AND FT.CODE = 'RATINGFILE' AND RS.CODE = @TYPE
																AND FS.CODE <> 'CANCELED' AND @DAT BETWEEN FEX.VALIDFROM AND FEX.VALIDTO
																AND RW.IDRATINGWORLD <> 100 AND FEX.RATINGISVALID = 'Y'
																ORDER BY DECODE(FEX.RATINGISVALID, 'Y', 1, 2), DI.CREATEDAT DESC";

            pars.AddLong("IDP", aIdPartner);
            pars.AddString("TYPE", aType);
            pars.AddDateTime("DAT", aFrom);

            aDb.FillDataTable(rating, sql, pars);

            if (rating.Rows.Count == 0)
            {
                return "";
            }

            // GetRatings compares its type argument with RS.IDRATINGSEGMENT, so passing the row's
            // segment id here checks that rating against that segment within the CUSTOMER group.
            if (IsRatingValidInSegment(aDb, Convert.ToInt64(rating.Rows[0]["IDRATINGWORLD"]), Convert.ToInt64(rating.Rows[0]["IDRATINGSEGMENT"]), RatingSegment.CUSTOMER))
            {
                return rating.Rows[0]["NAME"].ToString();
            }
            else
            {
                return "INVALID";
            }
        }

        /// <summary>
        /// Name fills both Name and EnglishName; Convert.ToInt64 throws if the id column is DBNull.
        /// </summary>
        private static void MapEntity(DataRow vSrc, ref Rating vTrg)
        {
            vTrg.Id = Convert.ToInt64(vSrc["IDRATINGWORLD"]);
            vTrg.Code = vSrc["CODE"].ToString();
            vTrg.Name = vSrc["NAME"].ToString();
            vTrg.EnglishName = vSrc["NAME"].ToString();
        }

        /// <summary>
        /// Not cached, so every call queries the database. Names beginning with "Rating" are
        /// excluded, and the list uses the same three-character-last ordering as GetRatings.
        /// </summary>
        public static List<Rating> GetAllRatings(DBLib aDb)
        {
            string vSql = @"SELECT RW.IDRATINGWORLD, RW.CODE, RW.NAME
								  FROM RM_RATINGWORLD RW
								  WHERE RW.NAME NOT LIKE 'Rating%' AND SYSDATE BETWEEN RW.VALIDFROM AND RW.VALIDTO 
								  ORDER BY DECODE(Length(RW.NAME), 3, 2, 1), RW.NAME";

            using (DataTable vTable = new DataTable())
            {
                ParameterCollection vPars = new ParameterCollection(aDb);
              
                aDb.FillDataTable(vTable, vSql, vPars);

                List<Rating> result = new List<Rating>();

                foreach (DataRow row in vTable.Rows)
                {
                    Rating r = new Rating();
                    result.Add(r);
                    MapEntity(row, ref r);
                }
                return result;
            }
        }
	}
}
