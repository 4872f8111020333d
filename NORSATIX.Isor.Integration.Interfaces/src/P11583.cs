/*
 * Fetches a party's account plan, with its client potential and product usage lists, from the
 * ESS-configured TIF service through the shared Call helper.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00012;
using NORSATIX.Isor.Integration.TIFCommunication;

namespace NORSATIX.Isor.Integration.Interfaces
{
    /// <summary>
    /// Interface P11583: account plan of a party (ESS).
    /// </summary>
    public class P11583 : IntegrationInterfaceObjectBase
    {
        public static bool PELNOTEC_00012_AccountPlanGetDetailedList(string cultureString, accountPlanGetDetailedListRequest request, out string result, out accountPlanGetDetailedListResponse response)
        {
            // If building, sending or reading the call throws, result gets the exception's message
            // tree and false is returned.
            return Call(cultureString, request, TIFServicesConfigurationManager.TifConfigurationKey_ESS, ApplicationServiceMethodCodes.PELNOTEC_00012_AccountPlanGetDetailedList, out result, out response);
        }
    }
}
