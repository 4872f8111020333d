/*
 * Loads the rating segments that are valid at the current database time and keeps them in the
 * ASP.NET cache for twenty minutes, which requires a current HttpContext. Two lists are cached
 * under separate keys: the full list, and a list without ids at or below zero. The lookups by
 * code, name and id all search the full cached list, so a change to RM_RATINGSEGMENT can take up
 * to twenty minutes to be seen. The cached list instance is returned directly and shared by all
 * requests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Lists
{
	public class RatingType : DraviDorList
	{
		public const long NonSelected = 0;

		/// <summary>
		/// On a cache miss it queries, maps each row and stores the list with absolute expiry; a
		/// cache hit returns the stored list without touching the database.
		/// </summary>
		public static List<RatingType> GetRatingTypes(DBLib aDb)
		{
			if (HttpContext.Current.Cache["ISOR_RatingTypes"] == null)
			{
				string sql = @"SELECT S.IDRATINGSEGMENT, S.CODE, S.NAME
											FROM RM_RATINGSEGMENT S
											WHERE SYSDATE BETWEEN S.VALIDFROM AND S.VALIDTO
											ORDER BY S.IDRATINGSEGMENT";

				using (var dt = new System.Data.DataTable())
				{
					ParameterCollection paramC = new ParameterCollection(aDb);
					aDb.FillDataTable(dt, sql, paramC);
					var allRatingSegments = new List<RatingType>();
					foreach (System.Data.DataRow row in dt.Rows)
					{
						RatingType retVal = new RatingType();
						//add entity to list
						allRatingSegments.Add(retVal);
						//fill entity
						MapEntity(row, ref retVal);
					}

					HttpContext.Current.Cache.Insert("ISOR_RatingTypes", allRatingSegments
						, null, System.DateTime.Now.AddMinutes(20),
						System.Web.Caching.Cache.NoSlidingExpiration);

					return allRatingSegments;
				}
			}
			else
			{
				return (List<RatingType>)HttpContext.Current.Cache["ISOR_RatingTypes"];
			}
		}

		/// <summary>
		/// Same as GetRatingTypes, but the SQL also keeps only ids above zero, which drops a
		/// segment with id NonSelected.
		/// </summary>
		public static List<RatingType> GetRatingTypesWoEmpty(DBLib aDb)
		{
			if (HttpContext.Current.Cache["ISOR_RatingTypesWoEmpty"] == null)
			{
				string sql = @"SELECT S.IDRATINGSEGMENT, S.CODE, S.NAME
											FROM RM_RATINGSEGMENT S
											WHERE SYSDATE BETWEEN S.VALIDFROM AND S.VALIDTO AND S.IDRATINGSEGMENT > 0
											ORDER BY S.IDRATINGSEGMENT";

				using (var dt = new System.Data.DataTable())
				{
					ParameterCollection paramC = new ParameterCollection(aDb);
					aDb.FillDataTable(dt, sql, paramC);
					var allRatingSegments = new List<RatingType>();
					foreach (System.Data.DataRow row in dt.Rows)
					{
						RatingType retVal = new RatingType();
						//add entity to list
						allRatingSegments.Add(retVal);
						//fill entity
						MapEntity(row, ref retVal);
					}

					HttpContext.Current.Cache.Insert("ISOR_RatingTypesWoEmpty", allRatingSegments
						, null, System.DateTime.Now.AddMinutes(20),
						System.Web.Caching.Cache.NoSlidingExpiration);

					return allRatingSegments;
				}
			}
			else
			{
				return (List<RatingType>)HttpContext.Current.Cache["ISOR_RatingTypesWoEmpty"];
			}
		}

		public static RatingType GetByCode(DBLib aDb, string aCode)
		{
			// Null when no segment has that code; if several share it, the one with the lowest id
			// wins because of the ORDER BY.
			return GetRatingTypes(aDb).Where(rt => rt.Code == aCode).FirstOrDefault();
		}

		/// <summary>
		/// Returns the id boxed as an object, or null when the code is unknown.
		/// </summary>
		public static object GetIdByCodeSafe(DBLib aDb, string aCode)
		{
			RatingType rt = GetByCode(aDb, aCode);

			if (rt != null)
			{
				return rt.Id;
			}
			else
			{
				return null;
			}
		}

		public static RatingType GetByName(DBLib aDb, string aName)
		{
			return GetRatingTypes(aDb).Where(rt => rt.Name == aName).FirstOrDefault();
		}

		public static RatingType GetById(DBLib aDb, long aId)
		{
			return GetRatingTypes(aDb).Where(rt => rt.Id == aId).FirstOrDefault();
		}

		/// <summary>
		/// NAME fills both Name and EnglishName, so the two always hold the same text.
		/// </summary>
		private static void MapEntity(System.Data.DataRow vSrc, ref RatingType vTrg)
		{
			vTrg.Id = System.Convert.ToInt64(vSrc["IDRATINGSEGMENT"]);
			vTrg.Code = vSrc["CODE"].ToString();
			vTrg.Name = vSrc["NAME"].ToString();
			vTrg.EnglishName = vSrc["NAME"].ToString();
		}
	}
}
