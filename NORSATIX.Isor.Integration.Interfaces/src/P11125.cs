/*
 * Uploads a credit application by sending the request to the ESS-configured TIF service under the
 * upload service code, with sending, parsing and error capture left to the shared Call helper.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00011;
using NORSATIX.Isor.Integration.TIFCommunication;

namespace NORSATIX.Isor.Integration.Interfaces
{
    /// <summary>
    /// Interface P11125: upload of a credit application (ESS).
    /// </summary>
    public class P11125 : IntegrationInterfaceObjectBase
    {
        public static bool PELNOTEC_00011_UploadApplication(string cultureString, uploadApplicationRequest request, out string result, out uploadApplicationResponse response)
        {
            // On false, response stays at its default of null and result holds the error text.
            return Call(cultureString, request, TIFServicesConfigurationManager.TifConfigurationKey_ESS, ApplicationServiceMethodCodes.PELNOTEC_00011_UploadApplication, out result, out response);
        }
    }
}
