using System;
using System.Globalization;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Formatovani cisel a datumu pro zobrazeni (podle aktualni kultury, cs-CZ).
    /// </summary>
    public static class Format
    {
        public const string DateFormat = "dd.MM.yyyy";

        /// <summary>
        /// Cislo s oddelenim tisicu a danym poctem desetinnych mist; prazdna nebo necislna hodnota
        /// se vrati jako text beze zmeny.
        /// </summary>
        public static string NumberToString(object value, int decimals)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            decimal? number = value is string ? ((string)value).TryConvertToDecimal() : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            if (!number.HasValue)
                return (string)value;
            return number.Value.ToString("N" + decimals, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Cislo z textu (mezery mezi tisici se ignoruji, desetinna carka i tecka); jinak null.
        /// </summary>
        public static decimal? TryConvertToDecimal(this string value)
        {
            if (value == null)
                return null;
            string s = value.Replace(" ", "").Replace("\u00a0", "");
            decimal number;
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out number)
                || decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number;
            return null;
        }

        public static string DateToString(DateTime date)
        {
            return date.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static string DateToStringShortSafe(DateTime? date)
        {
            return date.HasValue ? DateToString(date.Value) : string.Empty;
        }
    }
}
