/*
 * Asks TIF for service status under a configuration key the caller chooses, sending an empty
 * request through the shared Call helper.
 */
using NORSATIX.Isor.Integration.ESB.TIF_00001_GetStatus;

namespace NORSATIX.Isor.Integration.Interfaces
{
    /// <summary>
    /// TIF status of the services configured under confKey.
    /// </summary>
    public class GetStatus : IntegrationInterfaceObjectBase
    {
        public static bool TIF_00001_GetStatus(string cultureString, string confKey, comGetStatusRequest request, out string result, out comGetStatusResponse response)
        {
            // Unlike the ESS interfaces, the configuration key here comes from the caller rather
            // than a fixed constant.
            return Call(cultureString, request, confKey, ApplicationServiceMethodCodes.TIF_00001_GetStatus, out result, out response);
        }
    }
}
