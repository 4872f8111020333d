using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Formatovani textu pro tiskove sestavy (cislovani odstavcu, ceske uvozovky, nezlomitelne mezery).
    /// </summary>
    public static class FormatHelper
    {
        public static float SafeParse(string value, float defaultValue)
        {
            float result;
            if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                return result;
            return defaultValue;
        }

        public static bool IsValidInteger(string value)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// Rimske cislo (velkymi pismeny), napr. 14 -> "XIV".
        /// </summary>
        public static string GetRomanNumber(int number)
        {
            int[] hodnoty = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] znaky = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hodnoty.Length; i++)
            {
                while (number >= hodnoty[i])
                {
                    sb.Append(znaky[i]);
                    number -= hodnoty[i];
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Pismenne cislovani: 1 -> "a", 26 -> "z", 27 -> "aa".
        /// </summary>
        public static string GetNumberToAlphaNS(int number)
        {
            string result = string.Empty;
            while (number > 0)
            {
                number--;
                result = (char)('a' + number % 26) + result;
                number /= 26;
            }
            return result;
        }

        /// <summary>
        /// Parove rovne uvozovky "text" nahradi ceskymi „text“.
        /// </summary>
        public static string FormatQuotesToCZ(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return Regex.Replace(text, "\"([^\"]*)\"", "\u201e$1\u201c");
        }

        /// <summary>
        /// Za jednopismenne predlozky a spojky (words) da nezlomitelnou mezeru, aby nezustaly na konci radku.
        /// </summary>
        public static string FormatNBSPsForPDF(string text, string[] words)
        {
            if (string.IsNullOrEmpty(text) || words == null)
                return text;
            foreach (string word in words)
            {
                text = Regex.Replace(text, @"(^|\s)(" + Regex.Escape(word) + @") ", "$1$2\u00a0", RegexOptions.IgnoreCase);
            }
            return text;
        }
    }
}
