/*
 * Translates between plain arguments and the generated ESB request and response types for three
 * PELNOTEC services and the TIF status call. Request mappers build a search criteria object from a
 * party id and cannot fail. Response mappers walk a reply down to the wanted node, checking each
 * level in turn through HelperCommon. When any check fails they return null and leave the check's
 * text in mess. The *_Calls classes first call a request mapper and pass its result to the
 * service, then hand the reply to the matching response mapper and treat a null result as failure.
 */
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00009;
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00011;
using NORSATIX.Isor.Integration.ESB.PELNOTEC_00012;
using NORSATIX.Isor.Integration.ESB.TIF_00001_GetStatus;
using NORSATIX.Isor.Integration.Utils;
using System.Collections.Generic;
using System.Linq;

namespace NORSATIX.Isor.ESS.Integration
{
    public class ESSMappingHelper
    {
        #region Request

        #region PELNOTEC_00011_UploadApplication
        /// <summary>
        /// Returns the RBApplicationID from an upload reply, or null when any level from the reply
        /// down to the ID fails its check. The caller in P11125_Calls tests the result with
        /// IsNullOrEmpty, so an ID that is present but empty also counts as failure there.
        /// </summary>
        internal static string Get_MappedResponse_from_uploadApplicationResponse(uploadApplicationResponse response, out string mess)
        {
            string rBApplicationID = null;
            mess = string.Empty;
            string logMess = string.Empty;

            // The || chain stops at the first failed check, so each deeper check runs only after
            // its parent has passed. Moving a deeper check ahead of its parent would dereference
            // that parent before it is checked.
            if (!HelperCommon.TestObjectOK(response, "uploadApplicationResponse", ref mess)
                || !HelperCommon.TestObjectOK(response.response, "uploadApplicationResponse.response", ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer, "uploadApplicationResponse.response.Customer", ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer.ApplicationContainer, "uploadApplicationResponse.response.Customer.ApplicationContainer", ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer.ApplicationContainer.Application, "uploadApplicationResponse.response.Customer.ApplicationContainer.Application"
                    , ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer.ApplicationContainer.Application.RBApplicationID, "uploadApplicationResponse.response.Customer.ApplicationContainer.Application.RBApplicationID", false
                    , ref mess)
                )
            {
                return rBApplicationID;
            }

            rBApplicationID = response.response.Customer.ApplicationContainer.Application.RBApplicationID;
            return rBApplicationID;
        }
        #endregion PELNOTEC_00011_UploadApplication

        #region PELNOTEC_00009_GetOpportunityListSearch
        /// <summary>
        /// Builds the opportunity search request. partyId becomes its decimal string, so 4711
        /// becomes "4711", and the category number and type pass through unchanged, nulls included.
        /// mess is always left empty.
        /// </summary>
        internal static getOpportunityListSearchRequest Get_getOpportunityListSearchRequest_Mapped(long partyId, string productCategoryNumber, string oportunityType, out string mess)
        {
            getOpportunityListSearchRequest getOpportunityListSearchRequest = null;
            mess = string.Empty;

            getOpportunityListSearchRequest = new getOpportunityListSearchRequest()
            {
                SearchCriteria = new getOpportunityListSearchRequestSearchCriteria()
                {
                    PartyID = partyId.ToString(),
                    RBType = oportunityType,
                    RBProductCategoryNumber = productCategoryNumber
                }
            };

            return getOpportunityListSearchRequest;

        }

        #endregion PELNOTEC_00009_GetOpportunityListSearch

        #region PELNOTEC_00012_AccountPlanGetDetailedList
        /// <summary>
        /// Builds the account plan detail request from the party id alone, for example 4711 becomes
        /// PartyID "4711". mess is always left empty, so callers' result text starts blank.
        /// </summary>
        internal static accountPlanGetDetailedListRequest Get_accountPlanGetDetailedListRequest_Mapped(long partyId, out string mess)
        {
            accountPlanGetDetailedListRequest accountPlanGetDetailedListRequest = null;
            mess = string.Empty;

            accountPlanGetDetailedListRequest = new accountPlanGetDetailedListRequest()
            {
                SearchCriteria = new accountPlanGetDetailedListRequestSearchCriteria()
                {
                    PartyID = partyId.ToString()
                }
            };

            return accountPlanGetDetailedListRequest;
        }

        #endregion PELNOTEC_00012_AccountPlanGetDetailedList

        #endregion Request

        #region Response

        #region PELNOTEC_00009_GetOpportunityListSearch
        /// <summary>
        /// Flattens the customer's opportunities into (RBOpportunityID, Name) pairs in reply order.
        /// Returns null when the reply, its body, the customer or the opportunity collection fails
        /// a check; otherwise it returns a new list.
        /// </summary>
        internal static List<KeyValuePair<string, string>> Get_MappedResponse_from_getOpportunityListSearchResponse(getOpportunityListSearchResponse response, out string mess)
        {
            List<KeyValuePair<string, string>> opportunityList = null;
            mess = string.Empty;
            string logMess = string.Empty;

            if (!HelperCommon.TestObjectOK(response, "getOpportunityListSearchResponse", ref mess)
                || !HelperCommon.TestObjectOK(response.response, "getOpportunityListSearchResponse.response", ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer, "getOpportunityListSearchResponse.response.Customer", ref mess)
                || !HelperCommon.TestCollectionOK(response.response.Customer.ListOfOpportunity, "getOpportunityListSearchResponse.response.Customer.ListOfOpportunity"
                    , true, ref mess)
                )
            {
                return opportunityList;
            }

            // The pairs go into a list, not a dictionary, so duplicate IDs survive: opportunities
            // with IDs A, A, B give three entries, with each ID as Key and each name as Value.
            opportunityList = response.response.Customer.ListOfOpportunity.Select(op => new KeyValuePair<string, string>(op.RBOpportunityID, op.Name)).ToList();
            return opportunityList;
        }
        #endregion PELNOTEC_00009_GetOpportunityListSearch

        #region PELNOTEC_00012_AccountPlanGetDetailedList
        /// <summary>
        /// Both collections must pass their checks. If client potentials pass but product usage
        /// fails, the method returns null, never a half-filled object, and mess holds the failing
        /// check's text.
        /// </summary>
        internal static P11583_ReturnType Get_MappedResponse_from_accountPlanGetDetailedListResponse(accountPlanGetDetailedListResponse response, out string mess)
        {
            P11583_ReturnType accountPlanDetailedList = null;
            mess = string.Empty;
            string logMess = string.Empty;

            if (!HelperCommon.TestObjectOK(response, "accountPlanGetDetailedListResponse", ref mess)
                || !HelperCommon.TestObjectOK(response.response, "accountPlanGetDetailedListResponse.response", ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer, "accountPlanGetDetailedListResponse.response.Customer", ref mess)
                || !HelperCommon.TestCollectionOK(response.response.Customer.ListOfRBAPClientPotencial, "accountPlanGetDetailedListResponse.response.Customer.ListOfRBAPClientPotencial"
                    , true, ref mess)
                || !HelperCommon.TestCollectionOK(response.response.Customer.ListOfRBAPProductUsage, "accountPlanGetDetailedListResponse.response.Customer.ListOfRBAPProductUsage"
                    , true, ref mess)
                )
            {
                return accountPlanDetailedList;
            }

            // The object is created only after every check has passed, so callers never see it
            // partly filled.
            accountPlanDetailedList = new P11583_ReturnType();
            // ToList copies the element references into new lists. Adding or removing items in the
            // result leaves the reply's collections alone, but editing an element changes the
            // shared object.
            accountPlanDetailedList.ClientPotential = response.response.Customer.ListOfRBAPClientPotencial.ToList();
            accountPlanDetailedList.ProductUsage = response.response.Customer.ListOfRBAPProductUsage.ToList();
            return accountPlanDetailedList;
        }

        /// <summary>
        /// Runs the same checks as the combined mapper but only for the client potential
        /// collection, so a reply without product usage still yields a list here.
        /// </summary>
        internal static List<accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial> Get_MappedResponse_from_accountPlanGetDetailedListResponse_ClientPotential(accountPlanGetDetailedListResponse response, out string mess)
        {
            List<accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial> clientPotentialList = null;
            mess = string.Empty;
            string logMess = string.Empty;

            if (!HelperCommon.TestObjectOK(response, "accountPlanGetDetailedListResponse", ref mess)
                || !HelperCommon.TestObjectOK(response.response, "accountPlanGetDetailedListResponse.response", ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer, "accountPlanGetDetailedListResponse.response.Customer", ref mess)
                || !HelperCommon.TestCollectionOK(response.response.Customer.ListOfRBAPClientPotencial, "accountPlanGetDetailedListResponse.response.Customer.ListOfRBAPClientPotencial"
                    , true, ref mess)
                )
            {
                return clientPotentialList;
            }

            clientPotentialList = response.response.Customer.ListOfRBAPClientPotencial.ToList();
            return clientPotentialList;
        }

        /// <summary>
        /// Mirrors the client potential mapper for the product usage collection; the client
        /// potential collection is not checked, so its absence does not matter here.
        /// </summary>
        internal static List<accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage> Get_MappedResponse_from_accountPlanGetDetailedListResponse_ProductUsage(accountPlanGetDetailedListResponse response, out string mess)
        {
            List<accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage> productUsageList = null;
            mess = string.Empty;
            string logMess = string.Empty;

            if (!HelperCommon.TestObjectOK(response, "accountPlanGetDetailedListResponse", ref mess)
                || !HelperCommon.TestObjectOK(response.response, "accountPlanGetDetailedListResponse.response", ref mess)
                || !HelperCommon.TestObjectOK(response.response.Customer, "accountPlanGetDetailedListResponse.response.Customer", ref mess)
                || !HelperCommon.TestCollectionOK(response.response.Customer.ListOfRBAPProductUsage, "accountPlanGetDetailedListResponse.response.Customer.ListOfRBAPProductUsage"
                    , true, ref mess)
                )
            {
                return productUsageList;
            }

            productUsageList = response.response.Customer.ListOfRBAPProductUsage.ToList();
            return productUsageList;
        }
        #endregion PELNOTEC_00012_AccountPlanGetDetailedList

        #region TIF_00001_GetStatus
        /// <summary>
        /// Only the reply object itself is checked. Each field is then copied as is, so null error
        /// or status texts reach the caller as null.
        /// </summary>
        internal static TIF_GetStatus_ReturnType Get_MappedResponse_from_comGetStatusResponse(comGetStatusResponse response, out string mess)
        {
            TIF_GetStatus_ReturnType retGetStatusReturnType = null;
            mess = string.Empty;
            string logMess = string.Empty;

            if (!HelperCommon.TestObjectOK(response, "comGetStatusResponse", ref mess)
                )
            {
                return retGetStatusReturnType;
            }

            retGetStatusReturnType = new TIF_GetStatus_ReturnType();
            retGetStatusReturnType.ErrorCode = response.ERROR_CODE;
            retGetStatusReturnType.ErrorDesc = response.ERROR_DESC;
            retGetStatusReturnType.ResultCode = response.RESULT_CODE;
            retGetStatusReturnType.StatusCode = response.STATUS_CODE;
            retGetStatusReturnType.StatusDesc = response.STATUS_DESC;
            return retGetStatusReturnType;
        }
        #endregion TIF_00001_GetStatus

        #endregion Response
    }
}
