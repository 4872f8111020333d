using System;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace NORSATIX.Isor.DealPipeline.DAL
{
	/// <summary>
	/// DAO pro entitu PracovnikRegionu
	/// </summary>
	public static class DP_DAO_PracovnikRegionu
	{
		/// <summary>
		/// Získá seznam všech pracovníků regionu		 
		/// </summary>
		/// <param name="ctx">Datový kontext</param>
		public static IQueryable<PracovnikRegionu> Vsechny(ISOR_DP_Entities ctx)
		{
			if (ctx == null)
				throw new ArgumentNullException("ctx");
			ISOR_DP_Entities q = ctx;
			return q.Table_PracovnikRegionu.Where(o => o.IsActive == true);
		}

		public static PracovnikRegionu WithId(this IQueryable<PracovnikRegionu> item, long id)
		{
			// Returns null when no row matches the id.
			return item.Where(pr => pr.Id == id).FirstOrDefault();	
		}

		public static IQueryable<PracovnikRegionu> WithIds(this IQueryable<PracovnikRegionu> item, IEnumerable<long> ids)
		{
			return item.WhereIn(r => r.Id, ids);
		}

		public static IQueryable<PracovnikRegionu> WithRole(this IQueryable<PracovnikRegionu> item, string role)
		{
			return item.Where(r => r.Role == role);
		}
		
		/// <summary>
		/// Vyhledá všechny pracovníky regionu podle ID regionu
		/// </summary>
		/// <param name="regionId">ID regionu</param>
		public static IQueryable<PracovnikRegionu> WithRegionId(this IQueryable<PracovnikRegionu> item, long regionId)
		{			
			return item.Where(pr => pr.Region.Id == regionId);
		}

		public static IQueryable<PracovnikRegionu> WithRoleAndUzivatelIds(this IQueryable<PracovnikRegionu> item, string role, IEnumerable<long> ids)
		{
			// An empty id list gives an empty in-memory result and not an unfiltered query,
			// because WhereIn would have no condition to apply.
			if (ids.Count() > 0)
				return item.WhereIn(r => r.UzivatelId, ids).Where(r => r.Role == role);
			// This result is a LINQ to Objects query, so any later filters on it run in memory and
			// never reach the database.
			return (new List<PracovnikRegionu>()).AsQueryable();
		}

		/// <summary>
		/// Vyhledá pracovníky regionu z IN listu ID regionů
		/// </summary>
		/// <param name="item">Pracovníci regionu</param>
		/// <param name="ids">ID regionů</param>
		/// <returns>IQueryable s pracovníky regionu</returns>
		public static IQueryable<PracovnikRegionu> WithRegionIds(this IQueryable<PracovnikRegionu> item, IEnumerable<long> ids)
		{
			// For the same reason, an empty region list gives no rows and never all rows.
			if (ids.Count() > 0)
				return item.WhereIn(r => r.Region.Id, ids);
			return (new List<PracovnikRegionu>()).AsQueryable(); ;
		}

		public static IQueryable<PracovnikRegionu> WithUzivatelId(this IQueryable<PracovnikRegionu> item, long uzivatelId)
		{
			return item.Where(r => r.UzivatelId == uzivatelId);
		}

		public static IQueryable<PracovnikRegionu> WithUzivatelIds(this IQueryable<PracovnikRegionu> item, IEnumerable<long> ids)
		{
			// Unlike the two methods above, this has no guard for an empty list and passes it
			// straight to WhereIn.
			return item.WhereIn(r => r.UzivatelId, ids);
		}

		/// <summary>
		/// Smaže pracovníky regionů
		/// </summary>
		/// <param name="ids">pole identifikátorů</param>
		public static void Remove(IEnumerable<long> ids)
		{
			using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
			{
				// Removal is soft: rows are deactivated and never deleted, and ids that are
				// already inactive are skipped.
				IQueryable<PracovnikRegionu> regiony = Vsechny(ctx).WithIds(ids);				
				foreach (PracovnikRegionu pr in regiony)
				{
					pr.IsActive = false;
				}
				// A single SaveChanges writes all the deactivations together.
				ctx.SaveChanges();
			}
		}
	}
}
