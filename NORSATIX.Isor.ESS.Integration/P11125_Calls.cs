/*
 * Exposes the PELNOTEC_00011 upload in two ways. One entry point renders the request as XML
 * through the shared integration base under the ESS configuration key. The other sends the request
 * through P11125 and reduces the reply to the application ID.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00011;
using NORSATIX.Isor.Integration.Interfaces;
using NORSATIX.Isor.Integration.TIFCommunication;

namespace NORSATIX.Isor.ESS.Integration
{
    public static class P11125_Calls
    {
        public static bool Get_PELNOTEC_00011_UploadApplication_XmlRequest(string cultureString, uploadApplicationRequest request, out string result)
        {
            result = string.Empty;

            return IntegrationInterfaceObjectBase.GetXmlRequest<uploadApplicationRequest, uploadApplicationResponse>(cultureString, request, TIFServicesConfigurationManager.TifConfigurationKey_ESS, "PELNOTEC_00011_UploadApplication", out result);
        }

        /// <summary>
        /// Returns true only when the service call succeeds and the mapped ID is non-empty. After a
        /// failed call, &amp;&amp; skips the mapping, so response stays empty. After a successful
        /// call, result is replaced by the mapper's message, so the service's own text is lost.
        /// </summary>
        public static bool PELNOTEC_00011_UploadApplication(string cultureString, uploadApplicationRequest request, out string result, out string response)
        {
            response = result = string.Empty;

            return P11125.PELNOTEC_00011_UploadApplication(cultureString, request, out result, out uploadApplicationResponse uAppResp) && !string.IsNullOrEmpty(response = ESSMappingHelper.Get_MappedResponse_from_uploadApplicationResponse(uAppResp, out result));
        }
    }
}
