/*
 * Queries and soft-deletes user settings. Vsechny returns only IsActive rows, and the extension
 * methods narrow them by ids, region worker or presence of an analysis type. Remove marks the
 * matching rows inactive.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using NORSATIX.Isor.DealPipeline.DAL;

namespace NORSATIX.Isor.DealPipeline.DAL
{
	/// <summary>
    /// DAO pro entitu NastaveniUzivatele
    /// </summary>
    public static class DP_DAO_NastaveniUzivatele
    {
		public static IQueryable<NastaveniUzivatele> Vsechny(ISOR_DP_Entities ctx)
		{
			if (ctx == null)
				throw new ArgumentNullException("ctx");
			ISOR_DP_Entities q = ctx;
			return q.Table_NastaveniUzivatele.Where(o => o.IsActive == true);
		}

		public static IQueryable<NastaveniUzivatele> WithIds(this IQueryable<NastaveniUzivatele> item, IEnumerable<long> ids)
		{
			// Null or empty ids return no rows; more than 3000 throw ArgumentException.
			return item.WhereIn(r => r.Id, ids);
		}

		public static IQueryable<NastaveniUzivatele> WithPracovnikRegionuId(this IQueryable<NastaveniUzivatele> item, long pracovnikRegionuId)
		{
			return item.Where(nu => nu.PracovnikRegionu.Id == pracovnikRegionuId);
		}

		public static IQueryable<NastaveniUzivatele> WithAnalyza(this IQueryable<NastaveniUzivatele> item, bool analyza)
		{
			return analyza ? item.Where(nu => nu.TypAnalyzyId != null) : item.Where(nu => nu.TypAnalyzyId == null);
		}

		/// <summary>
		/// Smaže nastavení uživatele
		/// </summary>
		/// <param name="ids">pole identifikátorů</param>
		public static void Remove(IEnumerable<long> ids)
		{
			// Remove creates its own new context, so its save does not depend on any context the
			// caller holds.
			using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
			{
				// Starting from Vsechny skips rows that are already inactive; the foreach runs the
				// query.
				IQueryable<NastaveniUzivatele> nastaveni = Vsechny(ctx).WithIds(ids);
				foreach (NastaveniUzivatele n in nastaveni)
				{
					n.IsActive = false;
				}
				// One SaveChanges writes every changed flag; with no matching ids nothing is
				// updated.
				ctx.SaveChanges();
			}
		}
    }
}
