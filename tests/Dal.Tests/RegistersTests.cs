/*
 * Checks the RegistersEntities code books: display texts chosen by the current language, a Status
 * code mapped to StatusEnum, related registers loaded through navigation properties, and Validate
 * reporting a missing required Name.
 */
using System.Linq;
using NORSATIX.Isor.Common.DAL;
using Xunit;

namespace Dal.Tests
{
    public class RegistersTests
    {
        [Fact]
        public void Codebook_TextByLanguage()
        {
            using (RegistersEntities ctx = new RegistersEntities())
            {
                // current language is Czech: NameCz, else Name
                Assert.Equal("Investiční úvěr", ctx.ProductClass.First(p => p.IdProductClass == 1).DisplayField);
                Assert.Equal("Operating loan", ctx.ProductClass.First(p => p.IdProductClass == 2).ToString());
                // SchemeCode shows its code and its name joined by ' - '.
                Assert.Equal("LA001 - Termínovaný úvěr", ctx.SchemeCode.First(s => s.IdSchemeCode == 1).DisplayField);
                Assert.Equal("CZK", ctx.Currency.First(c => c.IdCurrency == 1).ToString());

                Status closed = ctx.Status.First(s => s.Code == 7);
                // Code 7 maps to StatusEnum.Closed, and ToString returns the English word.
                Assert.Equal(StatusEnum.Closed, closed.StatusType);
                Assert.Equal("Closed", closed.ToString());
            }
        }

        [Fact]
        public void Codebook_RelatedRegisters()
        {
            using (RegistersEntities ctx = new RegistersEntities())
            {
                SchemeCode scheme = ctx.SchemeCode.First(s => s.IdSchemeCode == 1);
                // Navigation properties are loaded explicitly with Load before they are read.
                scheme.AccountTypeReference.Load();
                Assert.Equal(1L, scheme.AccountType.Id);
                scheme.Currency2SchCods.Load();
                Currency2SchCod link = scheme.Currency2SchCods.First();
                link.CurrencyReference.Load();
                Assert.Equal("CZK", link.Currency.Code);
            }
        }

        [Fact]
        public void Validate_RequiredStrings()
        {
            // A new Bank without a Name gives exactly one Czech message, while an existing bank
            // row gives none.
            Assert.Equal(new[] { "Vlastnost Name nesmí být NULL" }, new Bank().Validate());
            using (RegistersEntities ctx = new RegistersEntities())
                Assert.Empty(ctx.Bank.First().Validate());
        }
    }
}
