/*
 * Stores and queries Review records keyed by a Zajisteni's KodZajisteni. SetReview resolves the
 * code from the Zajisteni id, then updates the review that already matches the code and document
 * id, or creates a new one, and saves it to its single table. The lookups build a WHERE clause
 * with SqlWhereBuilder or DataFilter, using column names derived from Review properties, and read
 * the rows through ZajisteniBll.GetList.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
	public static class ReviewBll
	{
		public static void SetReview(DBLib db_dravidor, long idZajisteni, long idDokladu, DateTime datumOvereni,
									 long idUzivatele, string codeLanguage)
		{
			ZajisteniPure zajisteni = ObjectFactory.GetActual(db_dravidor, idZajisteni, "CZ");
			if (!zajisteni.IsLoaded)
			{
				// A failed load rethrows the object's LastError when it is set, otherwise a new
				// exception naming the id.
				throw zajisteni.LastError ?? new Exception(string.Format("Chyba při načtení zajištění (Id={0})", idZajisteni));
			}

			// Matching is on code plus document id, so a second SetReview for the same pair
			// overwrites the user and date instead of adding a row.
			Review r = GetReviewByKodZajisteniAndIdDokladu(db_dravidor, zajisteni.KodZajisteni, idDokladu, codeLanguage);
			if (r != null)
			{
				r.IdUzivatele = idUzivatele;
				r.DatumSupervize = datumOvereni;
			}
			else
			{
				// The new Review is created with the "CZ" code whatever codeLanguage holds.
				r = ObjectFactory.Get<Review>(db_dravidor, "CZ");
				r.KodZajisteni = zajisteni.KodZajisteni;
				r.IdDokladu = idDokladu;
				r.IdUzivatele = idUzivatele;
				r.DatumSupervize = datumOvereni;
			}

			Save(r);
		}

		private static void Save(Review review)
		{
			review.SaveToSingleTable();
		}

		public static IEnumerable<Review> GetReviewByKodZajisteni(DBLib db_dravidor, string kodZajisteni, string codeLanguage)
		{
			SqlWhereBuilder where = new SqlWhereBuilder();

			string nameUser = MembersOf<Review>.GetName(b => b.KodZajisteni);
			string nameDateUser = DataHelper.GetColumnName_By_PropertyName<Review>(nameUser);
			where.Append(nameDateUser, kodZajisteni);

			var list = ZajisteniBll.GetList<Review>(db_dravidor, where.ToString(), null, codeLanguage)
				.OrderBy(r => r.DatumSupervize).ToList();
			// Poradi is a 1-based position after sorting by DatumSupervize: three reviews get 1, 2
			// and 3, earliest first.
			for (int i = 1; i <= list.Count; i++)
			{
				list[i - 1].Poradi = i;
			}

			return list;
		}

		/// <summary> Vrací nejbližší plánovanou revizi. </summary>
		public static Review GetNearestReview(DBLib db_dravidor, string kodZajisteni, string codeLanguage)
		{
			// Supplies the KZ module's DbLibWrapper for the filter and the query.
			return GetNearestReview(db_dravidor, DataHelper.GetDbLibWrapper(Modul.KZ), kodZajisteni, codeLanguage);
		}

		/// <summary> Vrací nejbližší plánovanou revizi. </summary>
		public static Review GetNearestReview(DBLib db_dravidor, DBLib_Wrapper db_kz, string kodZajisteni,
											  string codeLanguage)
		{
			// Selects reviews for the code whose DatumNasledujiciSupervize is now or later, sorts
			// them ascending, and takes the first, or null when none qualify.
			DataFilter filter = new DataFilter(db_kz);
			filter.w_EQUAL(DataHelper<Review>.GetColumnName_By_Property(r => r.KodZajisteni), kodZajisteni);
			filter.w_AND();
			filter.w_GREATER_OR_EQUAL(DataHelper<Review>.GetColumnName_By_Property(r => r.DatumNasledujiciSupervize),
									  DateTime.Now);
			filter.o_ASC(DataHelper<Review>.GetColumnName_By_Property(r => r.DatumNasledujiciSupervize));
			var review =
				ZajisteniBll.GetList<Review>(db_dravidor, db_kz, filter.Where, filter.Order, codeLanguage).FirstOrDefault();
			return review;
		}


		/// <summary>
		/// Vrátí revizi podle KodZajisteni a IdDokladu
		/// </summary>
		private static Review GetReviewByKodZajisteniAndIdDokladu(DBLib db_dravidor, string kodZajisteni,
																  long idDokladu, string codeLanguage)
		{
			SqlWhereBuilder where = new SqlWhereBuilder();

			string nameUser = MembersOf<Review>.GetName(b => b.KodZajisteni);
			string nameDocument = MembersOf<Review>.GetName(r => r.IdDokladu);
			var nameDateUser = DataHelper.GetColumnName_By_PropertyName<Review>(nameUser);
			var nameDateOfOverview = DataHelper.GetColumnName_By_PropertyName<Review>(nameDocument);

			where.Append(nameDateUser, kodZajisteni);
			where.Append(nameDateOfOverview, idDokladu);

			List<Review> list = new List<Review>(ZajisteniBll.GetList<Review>(db_dravidor, where.ToString(), null,
																			  codeLanguage));

			// Only the first match is returned; null means no review exists for that code and
			// document id.
			if (list.Count > 0)
			{
				return list[0];
			}

			return null;
		}
	}
}
