using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Common;

namespace NORSATIX.Isor.DealPipeline.DAL
{
	/// <summary>
    /// DAO - obecné funkce
    /// </summary>
    public static class DP_DAO
    {
		/// <summary>
		/// Metoda provádí lazy load <see cref="EntityReference" />
		/// </summary>
		/// <typeparam name="TEntity">Entita zaveden v abstraktní třídě.</typeparam>
		/// <param name="entityReference">Položka, která provádí lazy loading.</param>
		public static void LoadExt<TEntity>(this EntityReference<TEntity> entityReference)
			where TEntity : EntityObject
		{
			// Load is skipped for a reference that is already loaded, so values in memory are not
			// overwritten by another round trip.
			if (!entityReference.IsLoaded)
			{
				entityReference.Load();
			}
		}

		/// <summary>
		/// SingleOrDefault metoda, která zajišťuje, že pokud na vstupu dostane záznam, ale ten se v dál převede na null (přetypování), tak volá chybu
		/// </summary>
		/// <param name="source">Výsledek dotazu</param>
		/// <returns>Entita</returns>
		public static TSource SingleOrDefault<TSource>(this IQueryable<TSource> source) where TSource : EntityObject
		{
			if (source == null)
				throw new ArgumentNullException("source");

			// At most two rows are read, so a large result is never read in full just to find
			// duplicates.
			using (IEnumerator<TSource> en = source.GetEnumerator())
			{
				if (!en.MoveNext())
					return default(TSource);

				// Pokud enumerátor vratil 2x záznam, pak chyba
				TSource Result = en.Current;
				// A second row makes the method throw outside the using block, after the
				// enumerator has been disposed.
				if (!en.MoveNext())
					return Result;
			}

			throw new InvalidOperationException("Nalezen více než jeden záznam");
		}

		/// <summary>
		/// SingleOrDefault metoda, která zajišťuje, že pokud na vstupu dostane záznam, ale ten se v dál převede na null (přetypování), tak volá chybu
		/// </summary>
		/// <param name="source">Výsledek dotazu</param>
		/// <param name="predicate">Filter</param>
		/// <returns>Entita</returns>
		public static TSource SingleOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, bool>> predicate)
			where TSource : EntityObject
		{
			if (source == null)
				throw new ArgumentNullException("source");

			// The predicate runs as part of the query and the entity-typed SingleOrDefault
			// overload above is then applied.
			source = source.Where(predicate);
			return source.SingleOrDefault();
		}

		/// <summary>
		/// Metoda pro In (IList)
		/// </summary>
		public static IQueryable<TEntity> WhereIn<TEntity, TValue>(this IQueryable<TEntity> query, Expression<Func<TEntity, TValue>> selector, IEnumerable<TValue> collection)
		{
			return query.Where(BuildInExpresion<TEntity, TValue>(selector, collection));
		}

		/// <summary>
		/// Metoda řešící In (ObjectQuery)
		/// </summary>
		public static IQueryable<TEntity> WhereIn<TEntity, TValue>(this ObjectQuery<TEntity> query, Expression<Func<TEntity, TValue>> selector, IEnumerable<TValue> collection)
		{
			return WhereIn<TEntity, TValue>((IQueryable<TEntity>)query, selector, collection);
		}

		/// <summary>
		/// Metoda postavící Where In dotaz
		/// </summary>
		private static Expression<Func<TEntity, bool>> BuildInExpresion<TEntity, TValue>(Expression<Func<TEntity, TValue>> selector, IEnumerable<TValue> collection)
		{
			var p = selector.Parameters.Single();

			// With a null or empty collection the method returns a predicate that is always false,
			// so the query returns no rows.
			if (collection == null || !collection.Any())
			{
				return Expression.Lambda<Func<TEntity, bool>>(Expression.Constant(false), p);
			}

			// Each value adds one nested Or level, so very large lists build expression trees deep
			// enough to overflow the stack when translated.
			if (collection.Count() > 3000)
				throw new ArgumentException("Collection too large - execution will cause stack overflow", "collection");

			// Each value becomes a typed constant compared with the selector body, for example ids
			// 1,2,3 become (x=1 Or x=2) Or x=3.
			var equals = collection.Select(value => (Expression)Expression.Equal(selector.Body, Expression.Constant(value, typeof(TValue))));
			// Expression.Or is the non-short-circuit form, and the provider translates it as a SQL
			// OR.
			var body = equals.Aggregate<Expression>((accumulate, equal) => Expression.Or(accumulate, equal));

			return Expression.Lambda<Func<TEntity, bool>>(body, p);
		}
    }
}
