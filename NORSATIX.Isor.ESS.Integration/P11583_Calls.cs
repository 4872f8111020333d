/*
 * Wraps the PELNOTEC_00012 account plan detail call in several shapes. Each sending method builds
 * the request from the party id alone and sends it through P11583. It then maps that one reply
 * into a combined P11583_ReturnType, a pair of lists or a single list. Each sending method returns
 * true only when the call succeeds and every mapping it performs yields non-null. result ends up
 * with the text of the last step that ran.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00012;
using NORSATIX.Isor.Integration.Interfaces;
using NORSATIX.Isor.Integration.TIFCommunication;
using System.Collections.Generic;

namespace NORSATIX.Isor.ESS.Integration
{
    public static class P11583_Calls
    {
        /// <summary>
        /// Renders the detail request as XML under the ESS configuration key without sending it;
        /// the request carries only the party id.
        /// </summary>
        public static bool Get_PELNOTEC_00012_AccountPlanGetDetailedList_XmlRequest_ClientPotential(string cultureString, long partyId, string productCategoryNumber, string oportunityType, out string result)
        {
            result = string.Empty;

            return IntegrationInterfaceObjectBase.GetXmlRequest<accountPlanGetDetailedListRequest, accountPlanGetDetailedListResponse>(cultureString, ESSMappingHelper.Get_accountPlanGetDetailedListRequest_Mapped(partyId, out result), TIFServicesConfigurationManager.TifConfigurationKey_ESS, ApplicationServiceMethodCodes.PELNOTEC_00012_AccountPlanGetDetailedList, out result);
        }

        /// <summary>
        /// Stricter than the single-list variants, because the combined mapper needs both
        /// collections to pass, so a reply missing either leaves returnType null and returns false.
        /// </summary>
        public static bool PELNOTEC_00012_AccountPlanGetDetailedList(string cultureString, long partyId, out string result, out P11583_ReturnType returnType)
        {
            result = string.Empty;
            returnType = null;

            return P11583.PELNOTEC_00012_AccountPlanGetDetailedList(cultureString, ESSMappingHelper.Get_accountPlanGetDetailedListRequest_Mapped(partyId, out result), out result, out accountPlanGetDetailedListResponse aPGeteDetailedListResponse) && (returnType = ESSMappingHelper.Get_MappedResponse_from_accountPlanGetDetailedListResponse(aPGeteDetailedListResponse, out result)) != null;
        }

        /// <summary>
        /// Maps the same reply twice. If client potentials map to null, &amp;&amp; skips the
        /// product usage mapping and productUsageList stays null. If client potentials map but
        /// product usage does not, the method returns false with clientPotentialList already set,
        /// so callers must check the return value, not the lists.
        /// </summary>
        public static bool PELNOTEC_00012_AccountPlanGetDetailedList(string cultureString, long partyId, out string result, out List<accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial> clientPotentialList, out List<accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage> productUsageList)
        {
            result = string.Empty;
            clientPotentialList = null;
            productUsageList = null;

            return P11583.PELNOTEC_00012_AccountPlanGetDetailedList(cultureString, ESSMappingHelper.Get_accountPlanGetDetailedListRequest_Mapped(partyId, out result), out result, out accountPlanGetDetailedListResponse aPGeteDetailedListResponse) && (clientPotentialList = ESSMappingHelper.Get_MappedResponse_from_accountPlanGetDetailedListResponse_ClientPotential(aPGeteDetailedListResponse, out result)) != null && (productUsageList = ESSMappingHelper.Get_MappedResponse_from_accountPlanGetDetailedListResponse_ProductUsage(aPGeteDetailedListResponse, out result)) != null;
        }

        /// <summary>
        /// Only the client potential collection is checked, so this succeeds even when product
        /// usage is missing from the reply.
        /// </summary>
        public static bool PELNOTEC_00012_AccountPlanGetDetailedList_ClientPotential(string cultureString, long partyId, out string result, out List<accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial> clientPotentialList)
        {
            result = string.Empty;
            clientPotentialList = null;

            return P11583.PELNOTEC_00012_AccountPlanGetDetailedList(cultureString, ESSMappingHelper.Get_accountPlanGetDetailedListRequest_Mapped(partyId, out result), out result, out accountPlanGetDetailedListResponse aPGeteDetailedListResponse) && (clientPotentialList = ESSMappingHelper.Get_MappedResponse_from_accountPlanGetDetailedListResponse_ClientPotential(aPGeteDetailedListResponse, out result)) != null;
        }

        /// <summary>
        /// Only the product usage collection is checked, so a reply lacking client potentials still
        /// succeeds here.
        /// </summary>
        public static bool PELNOTEC_00012_AccountPlanGetDetailedList_ProductUsage(string cultureString, long partyId, out string result, out List<accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage> productUsageList)
        {
            result = string.Empty;
            productUsageList = null;

            return P11583.PELNOTEC_00012_AccountPlanGetDetailedList(cultureString, ESSMappingHelper.Get_accountPlanGetDetailedListRequest_Mapped(partyId, out result), out result, out accountPlanGetDetailedListResponse aPGeteDetailedListResponse) && (productUsageList = ESSMappingHelper.Get_MappedResponse_from_accountPlanGetDetailedListResponse_ProductUsage(aPGeteDetailedListResponse, out result)) != null;
        }
    }
}
