/*
 * Defines four numeric validity-filter modes and pairs each with a Czech display label for
 * selection lists.
 */
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.Lists
{
    public class AdminCommon
    {
        public const long VALIDITY_ONLY_VALID = 1;
        public const long VALIDITY_VALID_AND_FUTURE = 2;
        public const long VALIDITY_ALL = 3;
        public const long VALIDITY_BY_DATE = 4;

        /// <summary>
        /// Builds a new list on each call, ordered by the constant values 1 to 4, so a caller may
        /// change it without affecting others.
        /// </summary>
        public static List<KeyValuePair<long, string>> Admin_GetValidityList()
        {
            return new List<KeyValuePair<long, string>>
                        {
                         new KeyValuePair<long, string>(VALIDITY_ONLY_VALID,        "Pouze aktuálně platné"),
                         new KeyValuePair<long, string>(VALIDITY_VALID_AND_FUTURE,  "Platné včetně budoucích"),
                         new KeyValuePair<long, string>(VALIDITY_ALL,               "Všechny včetně historických"),
                         new KeyValuePair<long, string>(VALIDITY_BY_DATE,           "Platné k datu")
                        };
        }
    }
}
