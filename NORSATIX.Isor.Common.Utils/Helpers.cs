/*
 * Small helpers for reading nullable dates from database values, comparing string keys without
 * regard to case, and guarding against null arguments.
 */
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.Utils
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Hodnota z DB (DBNull/null = null) jako datum
        /// </summary>
        public static DateTime? ToNullableDate(object value)
        {
            if (value == null || value == DBNull.Value)
                return null;
            // Any other value goes to Convert.ToDateTime, so a string is parsed with the current
            // culture and a value it cannot convert throws.
            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Kratke datum, nebo null
        /// </summary>
        public static string DateToShortStringOrNull(this DateTime? value)
        {
            return value.HasValue ? value.Value.ToShortDateString() : null;
        }
    }

    /// <summary>
    /// Porovnani retezcu bez ohledu na velikost pismen
    /// </summary>
    public class StringEqualityComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            return string.Equals(x, y, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(string obj)
        {
            // Null hashes to 0 and other strings use the same OrdinalIgnoreCase rule as Equals, so
            // "ABC" and "abc" get equal hashes as the comparer contract requires.
            return obj == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj);
        }
    }

    public static class ExceptionHelper
    {
        public static void CheckArgumentNullException(object argument, string argumentName)
        {
            if (argument == null)
                throw new ArgumentNullException(argumentName);
        }
    }
}
