/*
 * Checks the serialisation of two ESB messages without a network round trip. An opportunity search
 * request is built into XML by the calls class and read back with LINQ to XML. An account plan
 * response is parsed from literal XML by XmlSerializer into the generated classes. Both tests sit
 * in the "ESB" collection, so they share its fixture and never run in parallel with the other ESB
 * tests.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using NORSATIX.Isor.ESS.Integration;
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00012;
using Xunit;

namespace Integration.Tests
{
    [Collection("ESB")]
    public class EsbMessageTests
    {
        [Fact]
        public void OpportunitySearchRequestSerialisesToTheServiceXml()
        {
            // The out string is passed as the assertion message, so a failure shows what the
            // builder produced instead of a bare false.
            Assert.True(P11137_Calls.Get_PELNOTEC_00009_GetOpportunityListSearch_XmlRequest("cs-CZ", 1001, "310", "Credit", out string xml), xml);

            XNamespace ns = "http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1";
            XElement root = XDocument.Parse(xml).Root;
            Assert.Equal(ns + "getOpportunityListSearchRequest", root.Name);
            XElement criteria = root.Element(ns + "SearchCriteria");
            // Argument order matters: "310" is the product category and "Credit" the type.
            // Swapping them would still give valid XML, so only these element checks catch it.
            Assert.Equal("1001", (string)criteria.Element(ns + "PartyID"));
            Assert.Equal("Credit", (string)criteria.Element(ns + "RBType"));
            Assert.Equal("310", (string)criteria.Element(ns + "RBProductCategoryNumber"));
        }

        [Fact]
        public void AccountPlanResponseDeserialisesFromTheServiceXml()
        {
            const string xml = @"<accountPlanGetDetailedListResponse xmlns='http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0'>
  <response><Customer>
    <ListOfRBAPClientPotencial><RBAPClientPotencial><TORTELIXCreditVolume>1500.50</TORTELIXCreditVolume><ActualROSCC>12.5</ActualROSCC><ActualRORWA>3.25</ActualRORWA></RBAPClientPotencial></ListOfRBAPClientPotencial>
    <ListOfRBAPProductUsage><RBAPProductUsage><RBProductCategoryNumber>110</RBProductCategoryNumber><Name>Current account</Name><Volume>99.90</Volume><NumberOfAccounts>2</NumberOfAccounts></RBAPProductUsage></ListOfRBAPProductUsage>
  </Customer></response>
</accountPlanGetDetailedListResponse>";

            accountPlanGetDetailedListResponse resp = (accountPlanGetDetailedListResponse)new XmlSerializer(typeof(accountPlanGetDetailedListResponse)).Deserialize(new StringReader(xml));

            accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial potential = Assert.Single(resp.response.Customer.ListOfRBAPClientPotencial);
            // TotalCreditVolume has no element in the XML, so it must stay null rather than
            // default to zero. The three present figures parse as decimals with a dot separator.
            Assert.Null(potential.TotalCreditVolume);
            Assert.Equal(1500.50m, potential.TORTELIXCreditVolume);
            Assert.Equal(12.5m, potential.ActualROSCC);
            Assert.Equal(3.25m, potential.ActualRORWA);
            accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage usage = Assert.Single(resp.response.Customer.ListOfRBAPProductUsage);
            Assert.Equal("110", usage.RBProductCategoryNumber);
            Assert.Equal(99.90m, usage.Volume);
            Assert.Equal(2, usage.NumberOfAccounts);
        }
    }
}
