using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using NORSATIX.Isor.DealPipeline.DAL;

namespace NORSATIX.Isor.DealPipeline.DAL
{
	/// <summary>
	/// DAO pro entitu Fronta
	/// </summary>
	public static class DP_DAO_Fronta
	{
		/// <summary>
		/// Metoda vrací všechny aktivní položky z tabulky Fronta z DB DealPipeline
		/// </summary>		
		/// <returns>Aktivní položky fronty</returns>
		public static IQueryable<Fronta> Vsechny(ISOR_DP_Entities ctx)
		{
			if (ctx == null)
			{
				throw new ArgumentNullException("ctx");
			}

			return ctx.Table_Fronta.Where(o => o.IsActive == true);
		}

		/// <summary>
		/// Metoda která přidává filtr na vlastníka
		/// </summary>
		/// <param name="q">Fronta</param>
		/// <param name="vlastnikId">id analytika</param>
		/// <returns>Fronta</returns>
		public static IQueryable<Fronta> ByVlastnikId(this IQueryable<Fronta> q, long? vlastnikId)
		{
			// A null owner id looks for unowned entries instead of being dropped as a filter, so
			// null and a value select different rows.
			return vlastnikId != null ? q.Where(o => o.VlastnikId == vlastnikId) : q.Where(o => o.VlastnikId == null);
		}

		/// <summary>
		/// Metoda která přidává filtr na partnera
		/// </summary>
		/// <param name="q">Fronta</param>
		/// <param name="partnerId">id partnera</param>
		/// <returns>Fronta</returns>
		public static IQueryable<Fronta> ByPartnerId(this IQueryable<Fronta> q, long? partnerId)
		{
			// The nullable parameter is compared directly, so how a null partner id behaves
			// depends on how the provider translates equality with null.
			return  q.Where(o => o.PartnerId == partnerId);
		}

		/// <summary>
		/// Metoda která přidává filtr na složku
		/// </summary>
		/// <param name="q">Fronta</param>
		/// <param name="slozkaId">id složky</param>
		/// <returns>Fronta</returns>
		public static IQueryable<Fronta> BySlozkaId(this IQueryable<Fronta> q, long? slozkaId)
		{
			return q.Where(o => o.SlozkaId == slozkaId);
		}

		/// <summary>
		/// Vyhledá záznamu ve frontě z IN listu ID složek
		/// </summary>
		/// <param name="item">Fronta</param>
		/// <param name="ids">ID složek</param>
		/// <returns>IQueryable s ID fronty</returns>
		public static IQueryable<Fronta> BySlozkaIds(this IQueryable<Fronta> item, IEnumerable<long> ids)
		{
			// An empty folder list gives an empty result, so a caller with no folders never sees
			// the whole queue.
			if (ids.Count() > 0)
				return item.WhereIn(r => r.SlozkaId, ids);

			// This is an in-memory query, so filters added later run in memory.
			return (new List<Fronta>()).AsQueryable();
		}

		/// <summary>
		/// Metoda která přidává filtr na analýzu
		/// </summary>
		/// <param name="q">Fronta</param>
		/// <param name="analyza">true/false</param>
		/// <returns>Fronta</returns>
		public static IQueryable<Fronta> WithAnalyza(this IQueryable<Fronta> q, bool analyza)
		{
			// The filter checks the navigation property TypAnalyzy and not a foreign key column.
			return analyza ? q.Where(o => o.TypAnalyzy != null) : q.Where(o => o.TypAnalyzy == null);
		}

		/// <summary>
		/// Metoda která přidává filtr na Industry
		/// </summary>
		/// <param name="q">Fronta</param>
		/// <param name="industry">true/false</param>
		/// <returns>Fronta</returns>
		public static IQueryable<Fronta> WithIndustry(this IQueryable<Fronta> q, bool industry)
		{
			// An industry entry is one whose TypRegionu flag is true, and false means a region
			// entry, so rows where the flag has no value fall under neither.
			return industry ? q.Where(o => o.TypRegionu == true) : q.Where(o => o.TypRegionu == false);

		}

		/// <summary>
		/// Metoda která přidává filtr ve frontě na ID vlastníka není null
		/// </summary>
		/// <param name="q">Fronta</param>
		/// <returns>Fronta where VlastnikId is not null</returns>
		public static IQueryable<Fronta> WithVlastnikIdNotNoll(this IQueryable<Fronta> q)
		{
			return q.Where(o => o.VlastnikId != null);
		}

		/// <summary>
		/// Metoda která přidává filtr na VeFronteDo
		/// </summary>
		/// <param name="q">Fronta</param>
		/// <param name="dt">DateTime</param>
		/// <returns>Fronta</returns>
		public static IQueryable<Fronta> WithVeFronteDo(this IQueryable<Fronta> q, DateTime dt)
		{
			// The comparison needs an exact DateTime match, including the time part.
			return q.Where(o => o.VeFronteDo == dt);
		}

		/// <summary>
		/// Metoda která přidává filtr podle id
		/// </summary>
		public static Fronta WithId(this IQueryable<Fronta> item, long id)
		{
			// Returns null when no active entry has the id.
			return item.Where(r => r.Id == id).FirstOrDefault();
		}
	}
}
