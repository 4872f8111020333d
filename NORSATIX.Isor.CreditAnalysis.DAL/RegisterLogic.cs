/*
 * Read-only lookups of currencies, units and results, filtered by language code. Each query has
 * two overloads: one takes a caller's context, and the other opens its own through
 * Dal.CreateContext and disposes it. Code and language matching upper-cases both sides, so case is
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    public class RegisterLogic
    {

        public static Currency GetCurrencyByCode(string code, string lang)
        {
            // The context is disposed after the call. A returned entity is detached from any open
            // context, so lazy-loaded related data may not be reachable.
            using (CaEntities context = Dal.CreateContext())
            {
                return GetCurrencyByCode(context, code, lang);
            }
        }

        public static Currency GetCurrencyByCode(CaEntities context, string code, string lang)
        {
            context.CheckContext();
            // A null code is treated as an empty string. Unlike the list methods, no IsActive or
            // validity filter applies, and FirstOrDefault returns null when nothing matches.
            return context.Currencies.Where(x => x.Code.ToUpper() == (code ?? string.Empty).ToUpper() && x.Language.ToUpper() == lang.ToUpper()).FirstOrDefault();
        }




        public static List<Currency> GetCurrencyList(string lang)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // Passing DateTime.Now gives the same result as passing null, since a null date is
                // replaced by the current time.
                return GetCurrencyList(context, DateTime.Now, lang);
            }
        }


        public static List<Currency> GetCurrencyList(DateTime? date, string lang)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                // ToList inside the called overload runs the query before the using block disposes
                // the context.
                return GetCurrencyList(context, date, lang);
            }
        }

        public static List<Currency> GetCurrencyList(CaEntities context, DateTime? date, string lang)
        {
            context.CheckContext();
            // Let d be the date, or now when it is null. A row is kept if it is active, ValidFrom
            // <= d, and d <= ValidTo. A null ValidTo is replaced by d itself, so open-ended rows
            // always pass the upper bound. Currencies are sorted by Name.
            return context.Currencies.Where(x => x.Language.ToUpper() == lang.ToUpper() && x.IsActive && x.ValidFrom <= (date.HasValue ? date : DateTime.Now) && (date.HasValue ? date : DateTime.Now) <= (x.ValidTo.HasValue ? x.ValidTo : (date.HasValue ? date : DateTime.Now))).OrderBy(x => x.Name).ToList();
        }




        public static Unit GetUnitByCode(string code, string lang)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                return GetUnitByCode(context, code, lang);
            }
        }

        public static Unit GetUnitByCode(CaEntities context, string code, string lang)
        {
            context.CheckContext();
            return context.Units.Where(x => x.Code.ToUpper() == (code ?? string.Empty).ToUpper() && x.Language.ToUpper() == lang.ToUpper()).FirstOrDefault();
        }



        public static List<Unit> GetUnitList(string lang)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                return GetUnitList(context, DateTime.Now, lang);
            }
        }


        public static List<Unit> GetUnitList(DateTime? date, string lang)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                return GetUnitList(context, date, lang);
            }
        }

        public static List<Unit> GetUnitList(CaEntities context, DateTime? date, string lang)
        {
            context.CheckContext();
            // Same active and validity window as the currency list, with d standing for the given
            // date or now, but units are sorted by their Order field.
            return context.Units.Where(x => x.Language.ToUpper() == lang.ToUpper() && x.IsActive && x.ValidFrom <= (date.HasValue ? date : DateTime.Now) && (date.HasValue ? date : DateTime.Now) <= (x.ValidTo.HasValue ? x.ValidTo : (date.HasValue ? date : DateTime.Now))).OrderBy(x => x.Order).ToList();
        }



        public static Result GetResultByCode(string code, string lang)
        {
            using (CaEntities context = Dal.CreateContext())
            {
                return GetResultByCode(context, code, lang);
            }
        }

        public static Result GetResultByCode(CaEntities context, string code, string lang)
        {
            context.CheckContext();
            // Matched the same way as currencies and units. A null code becomes empty, there is no
            // active or validity filter, and the method returns null when nothing matches.
            return context.Results.Where(x => x.Code.ToUpper() == (code ?? string.Empty).ToUpper() && x.Language.ToUpper() == lang.ToUpper()).FirstOrDefault();
        }


    }
}
