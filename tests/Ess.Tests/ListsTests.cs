/*
 * Tests of the code lists and admin tables that ESS reads, run in the Ess collection on EssFixture
 * data. The first test reads through cached lists and so sets up the request context first. The
 * others save rows with SaveDetail or Save and read them back. Most of them check how
 * currency-rate and rating-discount validity periods are split, closed or skipped when a new
 * period overlaps an existing one.
 */
using System;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.Common.Lists;
using Services.Tests;
using Xunit;

namespace Ess.Tests
{
    [Collection("Ess")]
    public class ListsTests
    {
        [Fact]
        public void CodeListsLoadFromEss()
        {
            // Must run before the cached lookups below, which keep their lists in
            // HttpContext.Current.Cache.
            EssFixture.Request();
            DBLib db = EssFixture.Db();

            Assert.Equal("Slovensko", Country.GetCountryName(db, "SK"));
            // Only the first three currencies are compared, in order. The next assertion checks
            // that SKK is absent from the whole list.
            Assert.Equal(new[] { "CZK", "EUR", "USD" }, Currency.GetCachedCurrencies3(db).Take(3).Select(c => c.Code));
            Assert.DoesNotContain(Currency.GetCachedCurrencies3(db), c => c.Code == "SKK");
            // three-character names sort after the others
            Assert.Equal(new[] { "1", "2+", "AAA" }, Rating.GetRatings(db, 1, RatingSegment.CUSTOMER).Select(r => r.Name));
            // The WoEmpty variant returns only the real types, here exactly CORP and SME with no
            // blank entry.
            Assert.Equal(new[] { "CORP", "SME" }, RatingType.GetRatingTypesWoEmpty(db).Select(t => t.Code));
            Industry industry = Industry.GetById(db, 1, "ENG");
            Assert.Equal("A01 - Crop production", industry.DisplayField);
            Assert.Equal("A", industry.Sector.Code);
            Assert.Equal("Growing of crops", NaceCodeNew.GetById(db, 2, "ENG").Name);
            // The Czech forbearance list comes back as a DataTable, and its first row has CODE
            // 1001.
            Assert.Equal("1001", Forbearance.GetList(db, "CZ").Rows[0]["CODE"]);
            Assert.Equal(new[] { "Monthly", "Quarterly", "Yearly" }, MonitoringFreq.GetMonitoringFrequency(db, "EN").Select(m => m.Name));
            Assert.Equal(new[] { "Bank", "Client", "Both" }, GenericList.GetList(db, "OPCE_KDO_MA_PRAVO", "ENG").Select(g => g.Name));
        }

        [Fact]
        public void ForbearanceAdminSaveAddsTypeShownInEss()
        {
            DBLib db = EssFixture.Db();
            Forbearance f = new Forbearance
            {
                ListCode = "9001", Name = "Odklad splátek", ValidFrom = new DateTime(2020, 1, 1), ValidTo = new DateTime(2999, 1, 1),
                ShowEss = true, ShowFrom = new DateTime(2020, 1, 1), ShowTo = new DateTime(2999, 1, 1)
            };
            // The validity and ShowEss windows both run from 2020 to 2999 and so cover the current
            // date. The saved type must therefore appear both in the admin filter and in the list
            // ESS reads.
            f.SaveDetail(db, "test");

            // VALIDITY_ONLY_VALID with list code 9001 must find exactly this one row.
            Forbearance saved = Forbearance.Admin_GetFilteredList(db, "9001", AdminCommon.VALIDITY_ONLY_VALID, null).Single();
            Assert.Equal("Odklad splátek", saved.Name);
            Assert.True(saved.ShowEss);
            Assert.Contains(Forbearance.GetList(db, "CZ").Rows.Cast<System.Data.DataRow>(), r => (string)r["CODE"] == "9001");
        }

        [Fact]
        public void RatingDiscountSaveEndsTheOverlappedPeriod()
        {
            DBLib db = EssFixture.Db();
            new RatingDiscount { IdRatingType = 2, IdRating = 1, Discount = 10, ValidFrom = new DateTime(2020, 1, 1), ValidTo = new DateTime(2999, 1, 1) }.SaveDetail(db, "test");
            // The second discount starts in 2025 inside the first period. A lookup on 2024-06-01
            // still gives 10 and one on 2026-06-01 gives 20, so the first period was ended where
            // the second begins.
            new RatingDiscount { IdRatingType = 2, IdRating = 1, Discount = 20, ValidFrom = new DateTime(2025, 1, 1), ValidTo = new DateTime(2999, 1, 1) }.SaveDetail(db, "test");

            Assert.Equal(10m, RatingDiscount.GetValidDetail(db, 2, 1, new DateTime(2024, 6, 1)).Discount);
            Assert.Equal(20m, RatingDiscount.GetValidDetail(db, 2, 1, new DateTime(2026, 6, 1)).Discount);
        }

        [Fact]
        public void CurrencyRateConvertsCzkToEur()
        {
            // 2500 CZK giving 100 EUR means the fixture's rate valid today is 2500 / 100 = 25 CZK
            // per EUR.
            Assert.Equal(100m, CurrencyRate.GetCZKInEUR(EssFixture.Db(), 2500m, DateTime.Now));
        }

        [Fact]
        public void CurrencyRateSaveOnlyIntoTheSpaceAfterAPeriod()
        {
            DBLib db = EssFixture.Db();
            CurrencyRate closed = CurrencyRate.Admin_GetDetail(db, 900001);
            // Rate 900001 is a closed period with a free gap after it.
            Assert.True(closed.ExistSpaceAfter);

            CurrencyRate overlapping = new CurrencyRate { IdCurrency = 900, Rate = 25m, ValidFrom = new DateTime(2020, 6, 1), ValidTo = new DateTime(2999, 1, 1) };
            // A period starting 2020-06-01 overlaps the closed rate and is refused. One starting
            // 2021-01-01 fits into the gap.
            Assert.False(overlapping.CheckValidity(db));

            CurrencyRate after = new CurrencyRate { IdCurrency = 900, Rate = 25.5m, ValidFrom = new DateTime(2021, 1, 1), ValidTo = new DateTime(2999, 1, 1) };
            Assert.True(after.CheckValidity(db));
            after.SaveDetail(db, "test");

            // The lookup by code XTS finds the rate saved for currency 900. Afterwards rate 900001
            // no longer has a gap after it.
            Assert.Equal(25.5m, CurrencyRate.GetCurrencyRate(db, "XTS", new DateTime(2022, 1, 1)));
            Assert.False(CurrencyRate.Admin_GetDetail(db, 900001).ExistSpaceAfter);
        }

        [Fact]
        public void CurrencyRateSaveInsideAPeriodKeepsItsRest()
        {
            DBLib db = EssFixture.Db();
            new CurrencyRate { IdCurrency = 900, Rate = 20m, ValidFrom = new DateTime(1990, 1, 1), ValidTo = new DateTime(1999, 12, 31) }.SaveDetail(db, "test");
            // The 1995 period lies inside 1990–1999. A lookup in 1997 still returns 20, so the
            // rest of the outer period after the inserted one is kept.
            new CurrencyRate { IdCurrency = 900, Rate = 21m, ValidFrom = new DateTime(1995, 1, 1), ValidTo = new DateTime(1995, 12, 31) }.SaveDetail(db, "test");

            Assert.Equal(20m, CurrencyRate.GetCurrencyRate(db, "XTS", new DateTime(1997, 1, 1)));
        }

        [Fact]
        public void CurrencyRateSkipsThePeriodASaveCollapsed()
        {
            DBLib db = EssFixture.Db();
            new CurrencyRate { IdCurrency = 900, Rate = 30m, ValidFrom = new DateTime(1980, 2, 1), ValidTo = new DateTime(1980, 2, 10) }.SaveDetail(db, "test");
            // The new period from 1980-01-01 to 1980-03-01 covers the whole 1–10 February period.
            // On 1980-02-01 the id-based lookup returns 31, skipping the covered period.
            new CurrencyRate { IdCurrency = 900, Rate = 31m, ValidFrom = new DateTime(1980, 1, 1), ValidTo = new DateTime(1980, 3, 1) }.SaveDetail(db, "test");

            Assert.Equal(31m, CurrencyRate.GetCurrencyRate(db, 900L, new DateTime(1980, 2, 1)));
        }

        [Fact]
        public void CurrencyRateByIdWithoutPeriodThrows()
        {
            // The id-based lookup throws DataException when no period covers the date, here
            // 1970-01-01.
            Assert.Throws<System.Data.DataException>(() => CurrencyRate.GetCurrencyRate(EssFixture.Db(), 900L, new DateTime(1970, 1, 1)));
        }

        [Fact]
        public void NaceCodeSaveRecordsTheUser()
        {
            // Save returns the new IDNACECODE, and the user name passed to it is stored as
            // CREATEDBY.
            long id = NaceCodeNew.Save(new NaceCodeNew { Code = "99.9", NameCz = "Test", ValidFrom = new DateTime(2000, 1, 1), ValidTo = new DateTime(2999, 1, 1) }, "ess_test_ana");

            Assert.Equal("ess_test_ana", Sql.Scalar("select CREATEDBY from RM_NACECODE where IDNACECODE = @id", "id", id));
        }
    }
}
