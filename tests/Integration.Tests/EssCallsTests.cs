/*
 * Runs the ESS calls end to end against the ESB server that the "ESB" collection fixture starts.
 * It checks the typed results the calls return and the messages they give on failure. Each call
 * returns a success flag with a result text, which the tests pass as the assertion message. The
 * tests read shared seed rows: the upload test deletes the row it creates, and the system-down
 * test restores the status row it changes, so the seed stays as other tests expect.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.ESS.Integration;
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00011;
using NORSATIX.Isor.Integration.TIFCommunication;
using Services.Tests;
using Xunit;

namespace Integration.Tests
{
    /// <summary>
    /// The ESS calls of part 007 through TIF (021, TIF.Connector stand-in) against the ESB stand-in and its
    /// tables (db/50_esb.sql: party 1001 with three accounts, two limits and three opportunities).
    /// </summary>
    [Collection("ESB")]
    public class EssCallsTests
    {
        [Fact]
        public void AccountPlanGivesClientPotentialAndProductUsageOfTheClient()
        {
            Assert.True(P11583_Calls.PELNOTEC_00012_AccountPlanGetDetailedList("cs-CZ", 1001, out string result, out P11583_ReturnType plan), result);

            var potential = Assert.Single(plan.ClientPotential);
            Assert.Equal(8000000m, potential.TotalCreditVolume);       // all limits
            Assert.Equal(5000000m, potential.TORTELIXCreditVolume);    // the bank's own
            Assert.Equal(25m, potential.ActualROSCC);                  // income 100 000 on capital 400 000
            Assert.Equal(4m, potential.ActualRORWA);                   // on RWA 2 500 000
            // Each usage row is flattened to category:number of accounts:volume, with the volume
            // rounded to whole units by the "0" format, so the order and content of both rows are
            // checked in one comparison. For example, category 110 with 2 accounts and volume 300
            // 000 gives "110:2:300000".
            Assert.Equal(new[] { "110:2:300000", "310:1:4000000" },
                plan.ProductUsage.Select(u => u.RBProductCategoryNumber + ":" + u.NumberOfAccounts + ":" + u.Volume.ToString("0")).ToArray());
        }

        [Fact]
        public void AccountPlanOfAClientWithoutDataIsEmptyButSuccessful()
        {
            // Party 999999 has no seeded data, yet the call must still succeed and give an empty
            // list, not null.
            Assert.True(P11583_Calls.PELNOTEC_00012_AccountPlanGetDetailedList_ClientPotential("cs-CZ", 999999, out string result, out var potential), result);
            Assert.Empty(potential);
        }

        [Fact]
        public void OpportunitySearchFiltersByTypeAndProductCategory()
        {
            Assert.True(P11137_Calls.PELNOTEC_00009_GetOpportunityListSearch("cs-CZ", 1001, "310", "Credit", out string result, out List<KeyValuePair<string, string>> list), result);
            // Of the three seeded opportunities, only one matches both type "Credit" and category
            // "310".
            Assert.Equal(new[] { new KeyValuePair<string, string>("OPP-1001-1", "Investment loan 2027") }, list);
        }

        [Fact]
        public void UploadedApplicationGetsTheIdTheEsbStored()
        {
            Assert.True(P11125_Calls.PELNOTEC_00011_UploadApplication("cs-CZ", Application("OPP-1001-2", "Overdraft 2027"), out string result, out string id), result);
            // The CTE deletes the matching row and counts what it deleted. A count of 1 proves
            // exactly one row was stored with this id, party and opportunity, and the delete
            // leaves the table as it was for the next run.
            Assert.Equal(1, Sql.Long("with d as (delete from ESB_APPLICATION where RBAPPLICATIONID = @id and PARTYID = 1001 and RBOPPORTUNITYID = 'OPP-1001-2' returning 1) select count(*) from d",
                "id", long.Parse(id)));
        }

        [Fact]
        public void UploadForAnUnknownOpportunityComesBackWithTheEsbsCodeAndText()
        {
            // On a rejected request the result is the ESB's code and text joined by ": ", and the
            // id is empty rather than null.
            Assert.False(P11125_Calls.PELNOTEC_00011_UploadApplication("cs-CZ", Application("OPP-1001-9", "Unknown"), out string result, out string id));
            Assert.Equal("ESB_BAD_REQUEST: Opportunity 'OPP-1001-9' of party 1001 not found", result);
            Assert.Equal(string.Empty, id);
        }

        /// <summary>An application of party 1001 for the opportunity given.</summary>
        private static uploadApplicationRequest Application(string opportunityId, string name)
        {
            return new uploadApplicationRequest
            {
                Customer = new uploadApplicationRequestCustomer
                {
                    PartyID = "1001",
                    ApplicationContainer = new uploadApplicationRequestCustomerApplicationContainer
                    {
                        Application = new uploadApplicationRequestCustomerApplicationContainerApplication { RBOpportunityID = opportunityId, Name = name }
                    }
                }
            };
        }

        [Fact]
        public void StatusOfARunningSystem()
        {
            Assert.True(TIF_GetStatus_Calls.TIF_00001_GetStatus("cs-CZ", TIFServicesConfigurationManager.TifConfigurationKey_ESS, out string result, out TIF_GetStatus_ReturnType status), result);
            Assert.Equal(0, status.StatusCode);
            Assert.Equal("Running", status.StatusDesc);
            Assert.Equal("OK", status.ResultCode);
            Assert.Null(status.ErrorCode);
        }

        [Fact]
        public void SystemDownAnswersWithAWarningThatComesBackTranslated()
        {
            // ESB_STATUS is shared by every test of the collection, so the finally block below
            // puts the running state back even when an assertion fails.
            Sql.Scalar("update ESB_STATUS set STATUS_CODE = 1, STATUS_DESC = 'Unavailable', ERROR_CODE = 'CRM8000', ERROR_DESC = @desc where SYSTEM = 'ESS'",
                "desc", "CRM backend not available");
            try
            {
                // The account plan call fails and returns no list. Its result is the translated
                // text for code CRM8000, not the backend description stored in ERROR_DESC.
                Assert.False(P11583_Calls.PELNOTEC_00012_AccountPlanGetDetailedList_ClientPotential("cs-CZ", 1001, out string result, out var potential));
                Assert.Equal("Chyba v systému CRM (CRM8000).", result);
                Assert.Null(potential);

                // the status call still answers, with the error
                Assert.True(TIF_GetStatus_Calls.TIF_00001_GetStatus("cs-CZ", TIFServicesConfigurationManager.TifConfigurationKey_ESS, out result, out TIF_GetStatus_ReturnType status), result);
                Assert.Equal(1, status.StatusCode);
                Assert.Equal("CRM8000", status.ErrorCode);
            }
            finally
            {
                Sql.Scalar("update ESB_STATUS set STATUS_CODE = 0, STATUS_DESC = 'Running', ERROR_CODE = null, ERROR_DESC = null where SYSTEM = 'ESS'");
            }
        }

        [Theory]
        [InlineData("WMB8004", "backend text", "Chyba integrační platformy (WMB8004).")]   // known code: the resource text
        [InlineData("XYZ0001", "backend text", "backend text")]                           // unknown code: the middleware's text
        [InlineData("XYZ0001", null, "Neznámá/nespecifikovaná chyba (kód chyby = 'XYZ0001')")]
        [InlineData("", "backend text", null)]                                            // no code: no message
        public void ErrorTranslatorPrefersResourceThenMiddlewareText(string code, string desc, string expected)
        {
            // In the third case, an unknown code with no middleware text falls back to the generic
            // resource text, which embeds the code.
            Assert.Equal(expected, ErrorTranslator.GetError(code, desc, "cs-CZ"));
        }
    }
}
