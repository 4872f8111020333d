/*
 * Builds queries over active Nedostupnost rows. Vsechny starts from the context's table, keeps
 * only IsActive rows and sorts them newest NedostupnostOd first; the extension methods then narrow
 * that query by ids or by user id.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace NORSATIX.Isor.DealPipeline.DAL
{
	/// <summary>
	/// DAO pro entitu Nedostupnost
	/// </summary>
	public static class DAO_DP_Nedostupnost
	{
		/// <summary>
		/// Získá všechny nedostupnosti, které nejsou smazané
		/// </summary>
		/// <param name="ctx">Datový kontext</param>
		public static IQueryable<Nedostupnost> Vsechny(ISOR_DP_Entities ctx)
		{
			if (ctx == null)
				throw new ArgumentNullException("ctx");
			ISOR_DP_Entities q = ctx;
			return q.Table_Nedostupnost.Where(o => o.IsActive == true).OrderByDescending(a => a.NedostupnostOd);
		}

		public static IQueryable<Nedostupnost> WithIds(this IQueryable<Nedostupnost> item, IEnumerable<long> ids)
		{
			// WhereIn joins the ids into OR-ed equality tests. Null or empty ids match no rows,
			// and more than 3000 ids throw ArgumentException.
			return item.WhereIn(r => r.Id, ids).OrderByDescending(a => a.NedostupnostOd);
		}

		public static IQueryable<Nedostupnost> WithUzivatelId(this IQueryable<Nedostupnost> item, long uzivatelId)
		{
			return item.Where(n => n.UzivatelId == uzivatelId).OrderByDescending(a => a.NedostupnostOd);
		}
	}
}
