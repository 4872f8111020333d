using System;
using System.Data.Entity;
using System.Linq;
using NORSATIX.Isor.DealPipeline.DAL;

namespace NORSATIX.Isor.DealPipeline.DAL
{
	/// <summary>
	/// DAO pro entitu TypAnalyzy
	/// </summary>
	public static class DP_DAO_TypAnalyzy
	{
		/// <summary>
		/// Get typů analýzy
		/// </summary>
		/// <param name="ctx">Kontext datového modelu</param>
		public static IQueryable<TypAnalyzy> Vsechny(ISOR_DP_Entities ctx)
		{
			if (ctx == null)
			{
				throw new ArgumentNullException("ctx");
			}

			return ctx.Table_TypAnalyzy.Where(o => o.IsActive == true);
		}

		/// <summary>
		/// Vrátí typ analýzy podle identifikátoru.
		/// </summary>
		public static TypAnalyzy WithId(this IQueryable<TypAnalyzy> item, long? id)
		{
			// A null id returns null without running a query.
			return id != null ? item.Where(ta => ta.Id == id).FirstOrDefault() : null;
		}

		/// <summary>
		/// Vrátí typ analýzy podle kódu.
		/// </summary>
		public static TypAnalyzy WithCode(this IQueryable<TypAnalyzy> item, string kod)
		{
			// Both sides are upper-cased so that the code lookup ignores case; a null kod throws
			// here before any query runs.
			string upKod = kod.ToUpper();
			return item.Where(ta => ta.KodAnalyzy.ToUpper() == upKod).FirstOrDefault();
		}
	}
}
