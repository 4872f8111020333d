using System;
using NORSATIX.Isor.Integration.TIFCommunication;
using NORSATIX.Isor.Integration.Utils;

namespace NORSATIX.Isor.Integration.Interfaces
{
    /// <summary>
    /// Common part of the interface calls: one service call through the TIF communication object.
    /// </summary>
    public abstract class IntegrationInterfaceObjectBase
    {
        /// <summary>
        /// Serialises the request as it would be sent, without sending it; result holds the XML or the error.
        /// </summary>
        public static bool GetXmlRequest<TRequest, TResponse>(string cultureString, TRequest request, string tifConfigurationKey, string code, out string result)
        {
            try
            {
                result = new CommunicationObject<TRequest, TResponse>(tifConfigurationKey, code, request, cultureString).Serialize(false);
                return true;
            }
            catch (Exception ex)
            {
                result = HelperCommon.GetExceptionMessageTreeValues(ex);
                return false;
            }
        }

        /// <summary>
        /// Sends the request and returns the deserialised response; on failure result holds the (translated) message.
        /// </summary>
        protected static bool Call<TRequest, TResponse>(string cultureString, TRequest request, string tifConfigurationKey, string code, out string result, out TResponse response)
        {
            result = string.Empty;
            response = default(TResponse);
            bool ok = false;
            try
            {
                CommunicationObject<TRequest, TResponse> co = new CommunicationObject<TRequest, TResponse>(tifConfigurationKey, code, request, cultureString);
                InterfaceResponseHelper.HandleResponse(InterfaceResponseHelper.Std, co, () => { ok = true; }, ref result);
                if (ok)
                {
                    response = co.ResponseData;
                }
            }
            catch (Exception ex)
            {
                result = HelperCommon.GetExceptionMessageTreeValues(ex);
            }
            return ok;
        }
    }
}
