/*
 * Wraps the PELNOTEC_00009 opportunity search. Both methods first build the request through
 * ESSMappingHelper from the party id, product category and type. One then renders it as XML under
 * the ESS configuration key. The other sends it through P11137 and maps the reply into id/name
 * pairs.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00009;
using NORSATIX.Isor.Integration.Interfaces;
using NORSATIX.Isor.Integration.TIFCommunication;
using System.Collections.Generic;

namespace NORSATIX.Isor.ESS.Integration
{
    public static class P11137_Calls
    {
        /// <summary>
        /// The request mapper writes result first, and GetXmlRequest then overwrites it, because
        /// arguments are evaluated left to right; the returned text is the XML step's.
        /// </summary>
        public static bool Get_PELNOTEC_00009_GetOpportunityListSearch_XmlRequest(string cultureString, long partyId, string productCategoryNumber, string oportunityType, out string result)
        {
            result = string.Empty;

            return IntegrationInterfaceObjectBase.GetXmlRequest<getOpportunityListSearchRequest, getOpportunityListSearchResponse>(cultureString, ESSMappingHelper.Get_getOpportunityListSearchRequest_Mapped(partyId, productCategoryNumber, oportunityType, out result), TIFServicesConfigurationManager.TifConfigurationKey_ESS, ApplicationServiceMethodCodes.PELNOTEC_00009_GetOpportunityListSearch, out result);
        }

        /// <summary>
        /// True only when the call succeeds and the mapper returns a list. After a failed call,
        /// opportunityList stays null and result holds the service's text; after a successful call,
        /// result holds the mapper's text instead.
        /// </summary>
        public static bool PELNOTEC_00009_GetOpportunityListSearch(string cultureString, long partyId, string productCategoryNumber, string oportunityType, out string result, out List<KeyValuePair<string, string>> opportunityList)
        {
            result = string.Empty;
            opportunityList = null;

            return P11137.PELNOTEC_00009_GetOpportunityListSearch(cultureString, ESSMappingHelper.Get_getOpportunityListSearchRequest_Mapped(partyId, productCategoryNumber, oportunityType, out result), out result, out getOpportunityListSearchResponse goplsResp) && (opportunityList = ESSMappingHelper.Get_MappedResponse_from_getOpportunityListSearchResponse(goplsResp, out result)) != null;
        }
    }
}
