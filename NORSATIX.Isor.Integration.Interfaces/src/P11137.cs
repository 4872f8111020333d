/*
 * Searches a party's sales opportunities through the ESS-configured TIF service, leaving
 * serialisation, sending and error capture to the shared Call helper.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00009;
using NORSATIX.Isor.Integration.TIFCommunication;

namespace NORSATIX.Isor.Integration.Interfaces
{
    /// <summary>
    /// Interface P11137: sales opportunities of a party (ESS).
    /// </summary>
    public class P11137 : IntegrationInterfaceObjectBase
    {
        public static bool PELNOTEC_00009_GetOpportunityListSearch(string cultureString, getOpportunityListSearchRequest request, out string result, out getOpportunityListSearchResponse response)
        {
            // Returns true only after the response handler signals success, and only then is
            // response filled.
            return Call(cultureString, request, TIFServicesConfigurationManager.TifConfigurationKey_ESS, ApplicationServiceMethodCodes.PELNOTEC_00009_GetOpportunityListSearch, out result, out response);
        }
    }
}
