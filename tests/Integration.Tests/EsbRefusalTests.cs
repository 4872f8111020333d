using NORSATIX.Isor.ESS.Integration;
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00011;
using Xunit;

namespace Integration.Tests
{
    [Collection("ESB")]
    public class EsbRefusalTests
    {
        [Fact]
        public void UploadForAnUnknownOpportunityComesBackWithTheEsbsCodeAndText()
        {
            uploadApplicationRequest request = new uploadApplicationRequest
            {
                Customer = new uploadApplicationRequestCustomer
                {
                    PartyID = "1001",
                    ApplicationContainer = new uploadApplicationRequestCustomerApplicationContainer
                    {
                        Application = new uploadApplicationRequestCustomerApplicationContainerApplication { RBOpportunityID = "OPP-1001-9", Name = "Unknown" }
                    }
                }
            };

            Assert.False(P11125_Calls.PELNOTEC_00011_UploadApplication("cs-CZ", request, out string result, out string id));
            Assert.Equal("ESB_BAD_REQUEST: Opportunity 'OPP-1001-9' of party 1001 not found", result);
            Assert.Equal(string.Empty, id);
        }
    }
}
