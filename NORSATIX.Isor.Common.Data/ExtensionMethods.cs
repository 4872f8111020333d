/*
 * Extension helpers that turn possibly null values into display strings, falling back to "0", "NO"
 * or an empty string.
 */
using System;

namespace NORSATIX.Isor.Common.Data
{
    public static class ExtensionMethods
    {
        public static string GetStringOrEmpty(this object o)
        {
            return o == null ? string.Empty : o.ToString();
        }

        public static string GetDecimnalStringOrZero(this object o)
        {
            return GetDecimnalStringOrZero(o, "#,#");
        }

        public static string GetDecimnalStringOrZero(this object o, string format)
        {
            if (o == null)
                return "0";

            decimal da;
            // Parsing goes through ToString and the current culture, and unparseable text gives
            // "0". "#,#" rounds to whole numbers with group separators, e.g. 1234.4 gives "1,234"
            // under an English culture. It also turns zero into an empty string, which the next
            // check maps back to "0".
            string s = decimal.TryParse(o.ToString(), out da) ? da.ToString(format) : "0";
            return (s == "") ? "0" : s;
        }

        public static string GetYesOrNoString(this bool? o)
        {
            return (!o.HasValue ? "NO" : GetYesOrNoString(o.Value));
        }

        public static string GetYesOrNoString(this bool o)
        {
            return (o ? "YES" : "NO");
        }

        public static string GetDateString(this DateTime dt)
        {
            return dt.ToString("dd.MM.yyyy");
        }

        public static string GetDateString(this DateTime? dt)
        {
            // Null and DateTime.MinValue both give an empty string.
            return ((dt.HasValue) && (dt != DateTime.MinValue)) ? GetDateString(dt.Value) : string.Empty;
        }
    }
}
