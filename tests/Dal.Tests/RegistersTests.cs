using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using NORSATIX.Isor.Common.DAL;
using Xunit;

namespace Dal.Tests
{
    public class RegistersTests
    {
        [Fact]
        public void EveryRegister_Loads()
        {
            using (RegistersEntities ctx = new RegistersEntities())
            {
                ctx.SetNlsSort();
                var registers = new Dictionary<string, Func<IEnumerable<EntityObject>>>
                {
                    { "Currency", () => ctx.Currency }, { "Bank", () => ctx.Bank }, { "WeekOfTheMonth", () => ctx.WeekOfTheMonth },
                    { "DayOfTheWeek", () => ctx.DayOfTheWeek }, { "RepaymentMove", () => ctx.RepaymentMove }, { "CollateralType", () => ctx.CollateralType },
                    { "AccountType", () => ctx.AccountType }, { "DrawingPowerType", () => ctx.DrawingPowerType }, { "DebitAccountFlag", () => ctx.DebitAccountFlag },
                    { "RepricingHolidayHandling", () => ctx.RepricingHolidayHandling }, { "ChangeNonDrawingUp", () => ctx.ChangeNonDrawingUp },
                    { "RepaymentScheduleType", () => ctx.RepaymentScheduleType }, { "RepaymentAccountType", () => ctx.RepaymentAccountType },
                    { "RateCodeCategory", () => ctx.RateCodeCategory }, { "FacilityType", () => ctx.FacilityType }, { "Frequency", () => ctx.Frequency },
                    { "ParticipationType", () => ctx.ParticipationType }, { "Status", () => ctx.Status }, { "SchemeCode", () => ctx.SchemeCode },
                    { "ProductClass", () => ctx.ProductClass }, { "RateCode", () => ctx.RateCode }, { "ProductType", () => ctx.ProductType },
                    { "ProductPurpose", () => ctx.ProductPurpose }, { "AccType2ProdClass", () => ctx.AccType2ProdClass }, { "RateCodCt2RateCod", () => ctx.RateCodCt2RateCod },
                    { "AccType2RateCodCt", () => ctx.AccType2RateCodCt }, { "FeeType", () => ctx.FeeType }, { "LinkTo", () => ctx.LinkTo },
                    { "Currency2SchCod", () => ctx.Currency2SchCod }, { "EventId", () => ctx.EventId }, { "EventType", () => ctx.EventType },
                    { "EventId2EventType", () => ctx.EventId2EventType }, { "CollateralStatus", () => ctx.CollateralStatus }, { "SchCod2ProdClass", () => ctx.SchCod2ProdClass },
                    { "ProductGroup", () => ctx.ProductGroup }, { "CollateralTypeMidas", () => ctx.CollateralTypeMidas },
                };
                foreach (var register in registers)
                    Assert.True(register.Value().Any(), register.Key);
            }
        }

        [Fact]
        public void Codebook_TextByLanguage()
        {
            using (RegistersEntities ctx = new RegistersEntities())
            {
                // current language is Czech: NameCz, else Name
                Assert.Equal("Investiční úvěr", ctx.ProductClass.First(p => p.IdProductClass == 1).DisplayField);
                Assert.Equal("Operating loan", ctx.ProductClass.First(p => p.IdProductClass == 2).ToString());
                Assert.Equal("LA001 - Termínovaný úvěr", ctx.SchemeCode.First(s => s.IdSchemeCode == 1).DisplayField);
                Assert.Equal("CZK", ctx.Currency.First(c => c.IdCurrency == 1).ToString());

                Status closed = ctx.Status.First(s => s.Code == 7);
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
            Assert.Equal(new[] { "Vlastnost Name nesmí být NULL" }, new Bank().Validate());
            using (RegistersEntities ctx = new RegistersEntities())
                Assert.Empty(ctx.Bank.First().Validate());
        }
    }
}
