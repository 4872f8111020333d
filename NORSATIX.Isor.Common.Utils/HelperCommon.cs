/*
 * Exposes comparison, conversion, exception-text, object- and collection-check and search-string
 * helpers, mostly as extension methods, over NORSATIX.Isor.Integration.Utils.HelperCommon,
 * imported under the alias IntegrationHelper. Only EqualsLongNullable and GetValueToStringOrNull
 * compute their result here. Every other member takes it from the integration helper, so the
 * handling of null, empty or invalid input is decided there.
 */
using System;
using System.Collections.Generic;
using IntegrationHelper = NORSATIX.Isor.Integration.Utils.HelperCommon;

namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// Pomocne konverze a srovnavani jako extension metody (telo je v NORSATIX.Isor.Integration.Utils.HelperCommon)
    /// </summary>
    public static class HelperCommon
    {
        #region Pomocné konverze a srovnávání

        public static int PorovnejStringy(this string s1, string s2)
        {
            return IntegrationHelper.PorovnejStringy(s1, s2);
        }

        public static int PorovnejDateTimeNullable(this DateTime? d1, DateTime? d2)
        {
            return IntegrationHelper.PorovnejDateTimeNullable(d1, d2);
        }

        public static int PorovnejDecimalNullable(this decimal? d1, decimal? d2)
        {
            return IntegrationHelper.PorovnejDecimalNullable(d1, d2);
        }

        public static bool EqualsLongNullable(this long? l1, long? l2)
        {
            // Lifted equality: two nulls are equal, but null and a value are not, e.g. (long?)5
            // and null give false.
            return l1 == l2;
        }

        public static bool EqualsDateTimeNullable(this DateTime? d1, DateTime? d2)
        {
            // Equal means the integration comparison returns 0, so null handling follows that
            // comparison.
            return IntegrationHelper.PorovnejDateTimeNullable(d1, d2) == 0;
        }

        public static bool IntToBool(this int i)
        {
            return IntegrationHelper.IntToBool(i);
        }

        public static bool? NullableIntToNullableBool(this int? i)
        {
            return IntegrationHelper.NullableIntToNullableBool(i);
        }

        public static int BoolToInt(this bool b)
        {
            return IntegrationHelper.BoolToInt(b);
        }

        public static int? NullableBoolToNullableInt(this bool? b)
        {
            return IntegrationHelper.NullableBoolToNullableInt(b);
        }

        public static string GetValueToStringOrNull(this long? l)
        {
            // Null gives null rather than an empty string; a value uses long.ToString with the
            // current culture, e.g. 42 gives "42".
            return l.HasValue ? l.Value.ToString() : null;
        }

        #endregion

        /// <summary>
        /// Returns whatever the integration helper builds from ex; as an extension it can be called
        /// on any exception.
        /// </summary>
        public static string GetExceptionMessageTreeValues(this Exception ex)
        {
            return IntegrationHelper.GetExceptionMessageTreeValues(ex);
        }

        #region TestObjectOK metody

        /// <summary>
        /// Not an extension method; mess is passed by reference, so the integration helper can
        /// write its message into the caller's variable.
        /// </summary>
        public static bool TestObjectOK<T>(T obj, string objectName, bool errNullOnly, ref string mess)
        {
            return IntegrationHelper.TestObjectOK(obj, objectName, errNullOnly, ref mess);
        }

        public static bool TestObjectOK<T>(T obj, string objectName, ref string mess)
        {
            return IntegrationHelper.TestObjectOK(obj, objectName, ref mess);
        }

        public static bool TestCollectionOK<T>(IEnumerable<T> coll, string collectionName, ref string mess)
        {
            return IntegrationHelper.TestCollectionOK(coll, collectionName, ref mess);
        }

        public static bool TestCollectionOK<T>(IEnumerable<T> coll, string collectionName, bool errorOnNullOnly, ref string mess)
        {
            return IntegrationHelper.TestCollectionOK(coll, collectionName, errorOnNullOnly, ref mess);
        }

        #endregion

        #region Search methods

        public static bool SearchCokoli(this string val)
        {
            return IntegrationHelper.SearchCokoli(val);
        }

        public static string NormalizeSearchString(this string val)
        {
            return IntegrationHelper.NormalizeSearchString(val);
        }

        #endregion
    }
}
