/*
 * Sends a request through a CommunicationObject in one of three modes, chosen by sw, and routes
 * the outcome. A zero return counts as success: result is filled according to the mode and the
 * success callback runs. A nonzero return copies the object's Message into result when any error,
 * fatal-error or warning flag is set, then runs the failure callback if one was given. The shorter
 * overloads forward to the full one and discard the values they do not expose.
 */
using System;
using NORSATIX.Isor.Integration.Utils;

namespace NORSATIX.Isor.Integration.TIFCommunication
{
    public class InterfaceResponseHelper
    {
        /// <summary>
        /// Mode values for sw; any value other than Std or Xml, including Ret, takes the default
        /// branch.
        /// </summary>
        public const int Std = 0;
        public const int Xml = 1;
        public const int Ret = 2;

        /// <summary>
        /// Passes null as the failure callback, so a nonzero return only updates result.
        /// </summary>
        public static void HandleResponse<TRequest, TResponse>(int sw, CommunicationObject<TRequest, TResponse> co, Action afterSuccessMethod, ref string result)
        {
            int i;
            string str;
            InterfaceResponseHelper.HandleResponse<TRequest, TResponse>(sw, co, afterSuccessMethod, null, out i, ref result, out str);
        }

        public static void HandleResponse<TRequest, TResponse>(int sw, CommunicationObject<TRequest, TResponse> co, Action afterSuccessMethod, Action afterFailMethod, ref string result)
        {
            int i;
            string str;
            InterfaceResponseHelper.HandleResponse<TRequest, TResponse>(sw, co, afterSuccessMethod, afterFailMethod, out i, ref result, out str);
        }

        public static void HandleResponse<TRequest, TResponse>(int sw, CommunicationObject<TRequest, TResponse> co, Action afterSuccessMethod, Action afterFailMethod, out int retVal, ref string result)
        {
            string str;
            InterfaceResponseHelper.HandleResponse<TRequest, TResponse>(sw, co, afterSuccessMethod, afterFailMethod, out retVal, ref result, out str);
        }

        /// <summary>
        /// retVal and responseString are whatever the chosen ProcessRequestWithResponse overload
        /// produced.
        /// </summary>
        public static void HandleResponse<TRequest, TResponse>(int sw, CommunicationObject<TRequest, TResponse> co, Action afterSuccessMethod, Action afterFailMethod, out int retVal, ref string result, out string responseString)
        {
            string str;
            switch (sw)
            {
                case Std:
                    // In this mode result is not changed on success.
                    retVal = co.ProcessRequestWithResponse(out responseString);
                    if (retVal != 0)
                    {
                        // With a nonzero return and no flag set, result keeps the value the caller
                        // passed in.
                        if (co.IsError || co.IsFatalError || co.IsWarning)
                        {
                            result = co.Message;
                        }
                        // Without a failure callback, control falls to break and the method ends
                        // the same way.
                        if (afterFailMethod != null)
                        {
                            afterFailMethod();
                            return;
                        }
                    }
                    else
                    {
                        afterSuccessMethod();
                        return;
                    }
                    break;
                case Xml:
                    // str starts empty and is passed by ref; its value after the call becomes
                    // result only on success.
                    str = string.Empty;
                    retVal = co.ProcessRequestWithResponse(ref str, out responseString);
                    if (retVal != 0)
                    {
                        if (co.IsError || co.IsFatalError || co.IsWarning)
                        {
                            result = co.Message;
                        }
                        if (afterFailMethod != null)
                        {
                            afterFailMethod();
                            return;
                        }
                    }
                    else
                    {
                        result = str;
                        afterSuccessMethod();
                        return;
                    }
                    break;
                default:
                    // Uses the overload taking true, and on success result is set to the literal
                    // "OK".
                    retVal = co.ProcessRequestWithResponse(true, out responseString);
                    if (retVal != 0)
                    {
                        if (co.IsError || co.IsFatalError || co.IsWarning)
                        {
                            result = co.Message;
                        }
                        if (afterFailMethod != null)
                        {
                            afterFailMethod();
                            return;
                        }
                    }
                    else
                    {
                        result = "OK";
                        afterSuccessMethod();
                        return;
                    }
                    break;
            }
        }
    }
}
