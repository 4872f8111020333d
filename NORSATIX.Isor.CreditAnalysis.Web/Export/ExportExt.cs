/*
 * Extension methods named GetString turn numbers, dates and booleans into display text for the
 * export XML. Each nullable overload returns an empty string when no value is present and
 * otherwise delegates to its non-nullable overload. Numbers use plain ToString, dates the short
 * date pattern, and booleans localized yes or no texts.
 */
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using System;

namespace NORSATIX.Isor.CreditAnalysis.Web.Export
{
    public static class ExportExt
    {
        /// <summary>
        /// Formats with the current culture, so 1234.5 becomes "1234,5" under a culture that uses a
        /// comma as decimal separator.
        /// </summary>
        public static string GetString(this decimal value)
        {
            return value.ToString();
        }

        public static string GetString(this decimal? value)
        {
            if (!value.HasValue)
                return string.Empty;
            else
                return GetString(value.Value);
        }

        public static string GetString(this long value)
        {
            return value.ToString();
        }

        public static string GetString(this long? value)
        {
            if (!value.HasValue)
                return string.Empty;
            else
                return GetString(value.Value);
        }

        public static string GetString(this int value)
        {
            return value.ToString();
        }

        public static string GetString(this int? value)
        {
            if (!value.HasValue)
                return string.Empty;
            else
                return GetString(value.Value);
        }

        /// <summary>
        /// The time part is dropped and the layout follows the current culture's short date
        /// pattern.
        /// </summary>
        public static string GetString(this DateTime value)
        {
            return value.ToShortDateString();
        }

        public static string GetString(this DateTime? value)
        {
            if (!value.HasValue)
                return string.Empty;
            else
                return GetString(value.Value);
        }

        public static string GetString(this bool value)
        {
            // True and false map to the localization keys for yes and no, so the text follows the
            // user's language rather than "True" or "False".
            return value ? Controls.Common.Localization.GetLocalizedString("DDL_Item_YES") : Controls.Common.Localization.GetLocalizedString("DDL_Item_NO");
        }

        public static string GetString(this bool? value)
        {
            if (!value.HasValue)
                return string.Empty;
            else
                return GetString(value.Value);
        }
    }
}
