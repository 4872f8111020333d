/*
 * Pins down the expected behaviour of the HelperCulture and HelperCommon helpers: culture lookup
 * with a fallback, ordering of nullable values, asterisk search masks, and checks that report into
 * a message string passed by ref.
 */
using System;
using System.Globalization;
using NORSATIX.Isor.Integration.Utils;
using Xunit;

namespace Common.Tests
{
    public class IntegrationUtilsTests
    {
        [Fact]
        public void CultureLookupTakesAKnownNameAndFallsBackOtherwise()
        {
            CultureInfo fallback = new CultureInfo("de-DE");
            Assert.Equal("cs-CZ", HelperCulture.GetCultureInfo("cs-CZ", fallback).Name);
            // Names match case-sensitively; an unknown or null name gives the fallback, or the UI culture without one.
            Assert.Same(fallback, HelperCulture.GetCultureInfo("cs-cz", fallback));
            Assert.Same(fallback, HelperCulture.GetCultureInfo(null, fallback));
            Assert.Equal(CultureInfo.CurrentUICulture, HelperCulture.GetCultureInfo("xx-nonsense"));
            // An empty name is neither unknown nor null here. It gives the invariant culture, the
            // one .NET uses for the empty name, even when a fallback is passed.
            Assert.Equal(CultureInfo.InvariantCulture, HelperCulture.GetCultureInfo("", fallback));
        }

        [Fact]
        public void NullableComparisonsSortValuesBeforeNulls()
        {
            // A value compared with null gives a negative result, so these comparisons sort nulls
            // last.
            Assert.True(HelperCommon.PorovnejDateTimeNullable(new DateTime(2020, 1, 1), null) < 0);
            Assert.True(HelperCommon.PorovnejDateTimeNullable(null, new DateTime(2020, 1, 1)) > 0);
            Assert.Equal(0, HelperCommon.PorovnejDecimalNullable(null, null));
            Assert.True(HelperCommon.PorovnejDecimalNullable(1m, 2m) < 0);
            Assert.Null(HelperCommon.NullableIntToNullableBool(null));
            Assert.True(HelperCommon.NullableIntToNullableBool(5));
        }

        [Fact]
        public void SearchStringCollapsesAsterisksAndMatchesAnything()
        {
            // Each run of asterisks collapses to a single %.
            Assert.Equal("ab%c%", HelperCommon.NormalizeSearchString("ab**c*"));
            Assert.True(HelperCommon.SearchCokoli(HelperCommon.NormalizeSearchString("***")));
            Assert.False(HelperCommon.SearchCokoli("a%"));
        }

        [Fact]
        public void ObjectAndCollectionChecksKeepTheFirstMessage()
        {
            string mess = null;
            Assert.False(HelperCommon.TestObjectOK<string>(null, "jmeno", ref mess));
            Assert.Contains("jmeno", mess);
            // mess already holds the message from the failed object check, and the failed
            // collection check must not replace it.
            Assert.False(HelperCommon.TestCollectionOK(new int[0], "seznam", ref mess));
            Assert.DoesNotContain("seznam", mess);
            string mess2 = null;
            // This overload, given false, rejects an empty string with a message containing
            // "Prázdný".
            Assert.False(HelperCommon.TestObjectOK("", "prazdny", false, ref mess2));
            Assert.Contains("Prázdný", mess2);
        }
    }
}
