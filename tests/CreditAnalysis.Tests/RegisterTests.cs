/*
 * Checks RegisterLogic lookups: names picked by language, codes and language codes matched
 * regardless of case, a null code returning null, and lists limited to the rows valid at a given
 * date.
 */
using System;
using System.Linq;
using NORSATIX.Isor.CreditAnalysis.DAL;
using Xunit;

namespace CreditAnalysis.Tests
{
    public class RegisterTests
    {
        [Fact]
        public void CodeLists_ByLanguageIgnoringCase()
        {
            Assert.Equal(new[] { "Czech koruna", "Euro", "US dollar" }, RegisterLogic.GetCurrencyList("EN").Select(x => x.Name).Take(3));
            Assert.Equal(new[] { "THS", "MIL" }, RegisterLogic.GetUnitList("cz").Select(x => x.Code));
            Assert.Equal("thousands", RegisterLogic.GetUnitByCode("ths", "EN").ToString());
            Assert.Equal("Euro", RegisterLogic.GetCurrencyByCode("eur", "CZ").ToString());
            Assert.Equal("Nevyhovuje", RegisterLogic.GetResultByCode("nok", "CZ").Name);
            Assert.Null(RegisterLogic.GetResultByCode(null, "CZ"));
        }

        [Fact]
        public void CodeLists_OnlyValidAtDate()
        {
            Assert.Empty(RegisterLogic.GetCurrencyList(new DateTime(1999, 12, 31), "CZ"));
            // When no date is given the list still has rows, while the early date in the line
            // above returns none.
            Assert.NotEmpty(RegisterLogic.GetCurrencyList((DateTime?)null, "CZ"));
        }
    }
}
