using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using NORSATIX.Isor.DealPipeline.DAL;

namespace NORSATIX.Isor.DealPipeline.DAL
{
	/// <summary>
	/// Enum typu regionu.
	/// </summary>
    public class TypRegionuEnum
    {
		/// <summary>Region</summary>
        public const string REGION = "R";
		/// <summary>Industry</summary>
		public const string INDUSTRY = "I";
		/// <summary>Simple</summary>
		public const string SIMPLE = "S";
    }

	/// <summary>
	/// DAO pro entitu Region
	/// </summary>
	public static class DP_DAO_Region
	{
		/// <summary>
		/// Get všech regionů.
		/// </summary>
		/// <param name="ctx">Kontext datového modelu</param>
		public static IQueryable<Region> Vsechny(ISOR_DP_Entities ctx)
		{
			if (ctx == null)
			{
				throw new ArgumentNullException("ctx");
			}

			return ctx.Table_Region.Where(o => o.IsActive == true);
		}

		/// <summary>
		/// Vrátí platné regiony. Platný region je takový, jehož PlatnostOd je menší a PlatnostDo větší než aktuální čas.
		/// </summary>
		/// <param name="item">Query objekt</param>
		/// <returns>Platné regiony (PlatnostOd &lt; NOW &lt; PlatnostDo)</returns>
		public static IQueryable<Region> Platne(this IQueryable<Region> item)
		{
			// The time comes from the application server clock, while Zneplatnit uses database
			// time, so a clock difference can shift the point where a region stops being valid.
			var actualTime = DateTime.Now;
			// Both bounds are strict, so a region whose PlatnostOd or PlatnostDo equals the
			// current time exactly counts as invalid.
			return item.Where(r => r.PlatnostOd < actualTime && r.PlatnostDo > actualTime);
		}

		/// <summary>
		/// Vrátí region podle identifikátoru.
		/// </summary>
		public static Region WithId(this IQueryable<Region> item, long id)
		{
			return item.Where(r => r.Id == id).FirstOrDefault();
		}

		/// <summary>
		/// Filtruje regiony podle typu regionu.
		/// </summary>
		/// <param name="typRegionu">Kód typu regionu (viz TypRegionuEnum)</param>
		public static IQueryable<Region> WithType(this IQueryable<Region> item, string typRegionu)
		{
			// A null or empty type leaves the query unfiltered and does not return an empty
			// result.
			if (string.IsNullOrEmpty(typRegionu))
				return item;
			return item.Where(r => r.TypRegionu == typRegionu);
		}

		/// <summary>
		/// Vrátí všechny regiony.
		/// </summary>
		public static IQueryable<Region> Region(this IQueryable<Region> item)
		{
			return item.WithType(TypRegionuEnum.REGION);
		}

		/// <summary>
		/// Vrátí všechny industry.
		/// </summary>
		public static IQueryable<Region> Industry(this IQueryable<Region> item)
		{
			return item.WithType(TypRegionuEnum.INDUSTRY);
		}

		/// <summary>
		/// Vrátí region s typem Simple.
		/// </summary>
		public static IQueryable<Region> Simple(this IQueryable<Region> item)
		{
			return item.WithType(TypRegionuEnum.SIMPLE);
		}

		public static IQueryable<Region> WithIds(this IQueryable<Region> item, IEnumerable<long> ids)
		{
			return item.WhereIn(r => r.Id, ids);
		}

		/// <summary>
		/// Metoda aktualizuje název regionu
		/// </summary>
		/// <param name="idRegionu">Region.Id</param>
		/// <param name="nazevRegionu">Region.Name</param>
		public static void Update(long idRegionu, string nazevRegionu)
		{
			using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
			{
				// WithId returns null for an unknown or inactive id, and the next line then throws
				// NullReferenceException.
				Region region = Vsechny(ctx).WithId(idRegionu);
				region.NazevRegionu = nazevRegionu;
				ctx.SaveChanges();
			}
		}

		/// <summary>
		/// Metoda nastavuje platnost Region.PlatnostDo na čas databáze -1s, tedy okamžitě dojde k jeho zneplatnění v DB
		/// </summary>
		/// <param name="idRegionu">Region.Id</param>
		public static void Zneplatnit(long idRegionu)
		{
			using (ISOR_DP_Entities ctx = ISOR_DP_Entities.Context)
			{
				Region region = Vsechny(ctx).WithId(idRegionu);
				// Database time is used so that Platne sees the change at once; for example, if
				// the database time is 10:00:00, PlatnostDo becomes 09:59:59.
				region.PlatnostDo = ctx.GetDatabaseTime().AddSeconds(-1);
				ctx.SaveChanges();
			}
		}
	}
}
