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
            decimal number;
            if (value is string)
            {
                string s = ((string)value).Replace(" ", "").Replace("\u00a0", "");
                if (!decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                    return (string)value;
            }
            else
            {
                number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
            return number.ToString("N" + decimals, CultureInfo.CurrentCulture);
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
