/*
 * Runs the TIF status check by sending an empty request under the caller's configuration key, then
 * copies the reply's status and error fields into TIF_GetStatus_ReturnType. It returns true only
 * when the call succeeds and the mapping returns an object.
 */
using NORSATIX.Isor.Integration.ESB.TIF_00001_GetStatus;
using NORSATIX.Isor.Integration.Interfaces;

namespace NORSATIX.Isor.ESS.Integration
{
    public class TIF_GetStatus_Calls
    {
        public static bool TIF_00001_GetStatus(string cultureString, string confKey, out string result, out TIF_GetStatus_ReturnType returnType)
        {
            result = string.Empty;
            returnType = null;

            return GetStatus.TIF_00001_GetStatus(cultureString, confKey, new comGetStatusRequest(), out result, out comGetStatusResponse gsResponse) && (returnType = ESSMappingHelper.Get_MappedResponse_from_comGetStatusResponse(gsResponse, out result)) != null;
        }
    }
}
