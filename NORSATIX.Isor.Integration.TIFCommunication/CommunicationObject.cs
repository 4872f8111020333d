/*
 * Sends one typed request object as XML to a TIF service and, when asked, turns the XML answer
 * back into a typed response object. The constructor resolves, through
 * TIFServicesConfigurationManager, the service system, name and version for a code, plus the TCFN
 * client configuration path, and fixes the culture used for warning text.
 * ProcessRequestWithResponse builds an Invocation from a cached client, serializes RequestData,
 * invokes, reads the response string and deserializes it, optionally filling choice elements by
 * reflection; ProcessRequestWithoutResponse stops after invoking. Outcomes are reported through an
 * integer code together with IsFatalError, IsError and IsWarning, which each processing call
 * resets, and Message; exceptions inside a processing call are caught rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using NORSATIX.Isor.Integration.Utils;
using log4net;
using TIF.Connector;
using TIF.Connector.Net3;
using System.Linq;
using System.Xml.XPath;
using System.ComponentModel;

namespace NORSATIX.Isor.Integration.TIFCommunication
{
    /// <summary>
    /// TRequestData and TResponseData must be types XmlSerializer can handle; the flags describe
    /// only the latest call, while ResponseData keeps its previous value when a call does not
    /// deserialize a response.
    /// </summary>
    public class CommunicationObject<TRequestData, TResponseData>
    {
        private static readonly ILog log = LogManager.GetLogger
        (MethodBase.GetCurrentMethod().DeclaringType);

        private TIFServicesConfiguration TifConfiguration;

        private string TCFNConfigFilePath { get; set; }
        private TIFServicesConfigurationItem ConfigItem { get; set; }
        private TRequestData RequestData { get; set; }

        /// <summary>
        /// Assigned only when a response is deserialized; a call that returns early, or whose
        /// special deserialization fails, leaves the earlier value in place.
        /// </summary>
        private TResponseData responseData;
        public TResponseData ResponseData
        {
            get
            {
                return responseData;
            }
        }

        //utility user for RCB
        public string ClientUserName
        {
            get;
            set;
        }

        //for RCB
        [DefaultValue(false)]
        public bool ResponseWithChoice
        {
            get;
            set;
        }
        /// <summary>
        /// DeserializeWithChoice builds this type with Activator.CreateInstance, so it needs a
        /// public parameterless constructor; its public properties are matched by name to the
        /// columns of the ResponseChoiceXmlElement table.
        /// </summary>
        public Type ResponseChoiceType
        {
            get;
            set;
        }
        public string ResponseChoiceXmlElement
        {
            get;
            set;
        }
        [DefaultValue(false)]
        public bool ResponseChoiceWithArray
        {
            get;
            set;
        }
        /// <summary>
        /// Instantiated once per row of the ResponseChoiceInnerXmlElement table; the resulting
        /// array of this type is assigned to the ResponseChoiceArrayProperty of the choice object.
        /// </summary>
        public Type ResponseChoiceInnerType
        {
            get;
            set;
        }
        public string ResponseChoiceInnerXmlElement
        {
            get;
            set;
        }
        public string ResponseChoiceArrayProperty
        {
            get;
            set;
        }

        /// <summary>
        /// When true, a failure to deserialize a successfully read response is swallowed and
        /// reported through SpecialSerializationFailed instead of ending the call as fatal.
        /// </summary>
        public bool SpecialSerialization
        {
            get;
            set;
        }
        public bool SpecialSerializationFailed
        {
            get;
            set;
        }

        /// <summary>
        /// Set only when the service throws InvocationBackendException; a non-null value makes
        /// ProcessRequestWithResponse go on to read and deserialize the response instead of
        /// returning after the failing step.
        /// </summary>
        public InvocationBackendException InvocationBackendException;

        public bool IsFatalError
        {
            get;
            private set;
        }
        public bool IsError
        {
            get;
            private set;
        }
        public bool IsWarning
        {
            get;
            private set;
        }
        public string Message
        {
            get;
            private set;
        }

        /// <summary>
        /// Passed to XmlSerializer when serializing RequestData; null leaves the serializer's
        /// default namespace declarations.
        /// </summary>
        public XmlSerializerNamespaces XmlNamespaces
        {
            get;
            private set;
        }

        //zakazniciDocasSlouzicich has no world language culture
        private System.Globalization.CultureInfo cultInfo;

        /// <summary>
        /// Throws ArgumentNullException for a null request or an empty code, and a plain Exception
        /// when the configuration, the code's entry or the TCFN path is missing; cultureString is
        /// resolved by HelperCulture.
        /// </summary>
        public CommunicationObject(string tifServicesConfigurationKey, string code, TRequestData requestDataObject, string cultureString)
        {
            Init(code, requestDataObject, cultureString, null, tifServicesConfigurationKey);
        }

        public CommunicationObject(string tifServicesConfigurationKey, string code, TRequestData requestDataObject, string cultureString, XmlSerializerNamespaces namespaces)
        {
            XmlNamespaces = namespaces;
            Init(code, requestDataObject, cultureString, null, tifServicesConfigurationKey);
        }

        //zakazniciDocasSlouzicich has no world language culture
        public CommunicationObject(string tifServicesConfigurationKey, string code, TRequestData requestDataObject, System.Globalization.CultureInfo cultureInfo)
        {
            // A given CultureInfo is used as is and bypasses the culture string lookup.
            Init(code, requestDataObject, null, cultureInfo, tifServicesConfigurationKey);
        }

        //zakazniciDocasSlouzicich has no world language culture
        private void Init(string code, TRequestData requestDataObject, string cultureString, System.Globalization.CultureInfo cultureInfo, string tifServicesConfigurationKey)
        {
            // Checks run in this order, so a null request is reported before an empty code, and
            // both before any configuration is read.
            if (requestDataObject == null)
            {
                throw new ArgumentNullException("requestDataObject");
            }
            if (String.IsNullOrEmpty(code))
            {
                throw new ArgumentNullException("code");
            }
            RequestData = requestDataObject;
            string message;
            // The manager caches configurations per key and may fall back to the common setting;
            // message explains why null came back.
            TifConfiguration = TIFServicesConfigurationManager.GetTifConfiguration(tifServicesConfigurationKey, out message);
            if (TifConfiguration == null)
            {
                throw new Exception(String.Format("Tif Configuration by code ({0}) or default not found ({1})", tifServicesConfigurationKey, message));
            }
            // code selects the system, name and version later handed to Invocation.Create; an
            // unknown code yields null here.
            ConfigItem = TifConfiguration.GetCfgItem(code);
            if (ConfigItem == null)
            {
                throw new Exception(String.Format("Configuration by code ({0}) not found", code));
            }
            TCFNConfigFilePath = TifConfiguration.TCFNConfigurationFilePath;
            if (String.IsNullOrEmpty(TCFNConfigFilePath))
            {
                throw new Exception(String.Format("TCFN configuration file path in TIF Services Configuration file ({0}) not found", TifConfiguration.ConfigurationFilePath));
            }
            //zakazniciDocasSlouzicich has no world language culture
            //language and languageRegion separated
            cultInfo = cultureInfo;
            // Only when no CultureInfo was passed is cultureString resolved, so the string-based
            // constructors always go through HelperCulture.
            if (cultInfo == null)
            {
                cultInfo = HelperCulture.GetCultureInfo(cultureString);
            }
        }

        //backward compatible for use in TCFN connector
        public int ProcessRequestWithResponse()
        {
            // With a null ref xml the response is deserialized into ResponseData, and the raw
            // response string is thrown away.
            string tmpResponseString = null;
            string dummyResponseString;
            return this.ProcessRequestWithResponse(false, ref tmpResponseString, out dummyResponseString);
        }

        //for <ErrorCode> output in Business User1 message
        public int ProcessRequestWithResponse(out string responseString)
        {
            // responseString receives the raw response text in addition to ResponseData being
            // filled.
            string tmpResponseString = null;
            return this.ProcessRequestWithResponse(false, ref tmpResponseString, out responseString);
        }

        /// <summary>
        /// With noData true the service is called and the response read, but nothing is
        /// deserialized and responseString stays null.
        /// </summary>
        public int ProcessRequestWithResponse(bool noData, out string responseString)
        {
            string tmpResponseString = null;
            return this.ProcessRequestWithResponse(noData, ref tmpResponseString, out responseString);
        }

        /// <summary>
        /// A non-null xml on entry is replaced by the raw response and deserialization is skipped;
        /// a null xml keeps the default path.
        /// </summary>
        public int ProcessRequestWithResponse(ref string xml, out string responseString)
        {
            return ProcessRequestWithResponse(false, ref xml, out responseString);
        }

        /// <summary>
        /// Returns 0 on success, 1 when no invocation could be created or a warning, client or
        /// factory error occurred, and -1 for other invocation errors or any exception in
        /// serialization or deserialization.
        /// </summary>
        public int ProcessRequestWithResponse(bool noData, ref string xml, out string responseString)
        {
            responseString = null;
            IsFatalError = IsError = IsWarning = false;

            Invocation inv;
            // Starts at 1, so a failed GetInvocation, which has already set IsFatalError and
            // Message, makes the call return 1.
            int retVal = 1;
            if ((inv = GetInvocation()) == null)
            {
                return retVal;
            }
            try
            {
                //request
                string serializedXml = this.Serialize();
                // Serialize also writes the request to the log file; a serializer exception lands
                // in the outer catch and the call returns -1.
                inv.SetRequest(serializedXml);
                //execute service, response is initialized here
                if (!String.IsNullOrEmpty(this.ClientUserName))
                {
                    inv.ClientUserName = this.ClientUserName;
                }
                //response
                //should not be here but in TIC call
                IsFatalError = IsError = IsWarning = false;
                //invoke call
                if ((retVal = this.ProcessRequest(inv)) != 0)
                {
                    // A failed invoke ends the call unless it was a backend exception, in which
                    // case the response is still read below.
                    if (this.InvocationBackendException == null)
                    {
                        return retVal;
                    }
                }
                //proccess response
                string tmpResponse;
                int responseRetVal;
                // Example: invoke throws a backend exception (retVal -1) and GetResponse then
                // returns 0; retVal stays -1, but the code carries on and deserializes, so the
                // caller gets ResponseData together with -1.
                if ((responseRetVal = this.GetResponse(inv, out tmpResponse)) != 0)
                {
                    retVal = responseRetVal;
                    if (this.InvocationBackendException == null)
                    {
                        return retVal;
                    }
                    //hot-fix
                    this.responseData = this.Deserialize(tmpResponse);
                    return retVal;
                }
                if (noData)
                {
                    return retVal;
                }
                // Callers that pass a non-null xml get the raw text there, with responseString
                // left null.
                if (xml != null)
                {
                    xml = tmpResponse;
                    return retVal;
                }
                    
                responseString = tmpResponse;
                // With SpecialSerialization a parse failure sets SpecialSerializationFailed,
                // leaves ResponseData unchanged and still returns retVal (0 unless a backend
                // exception was recorded); otherwise the failure reaches the outer catch.
                if (this.SpecialSerialization)
                {
                    try
                    {
                        this.responseData = this.Deserialize(tmpResponse);
                    }
                    catch
                    {
                        this.SpecialSerializationFailed = true;
                    }
                }
                else
                {
                    this.responseData = this.Deserialize(tmpResponse);
                }
            }
            catch (Exception ex)
            {
                //handle general exception (serialize, etc)
                IsFatalError = true;
                Message = HelperCommon.GetExceptionMessageTreeValues(ex);
                // -1 marks a local failure such as serialization, distinct from the 1 returned
                // when no invocation could be created.
                return -1;
            }
            return retVal;        
        }

        //method without response
        public int ProcessRequestWithoutResponse()
        {
            //should not be here but in TIC call
            IsFatalError = IsError = IsWarning = false;

            Invocation inv;
            // The response is never read here, and on a serialization exception retVal is still 1,
            // unlike the -1 ProcessRequestWithResponse returns in that case.
            int retVal = 1;
            if ((inv = GetInvocation()) == null)
            {
                return retVal;
            }
            try
            {
                //request
                string serializedXml = this.Serialize();
                inv.SetRequest(serializedXml);
                //execute service, response is initialized here
                retVal = this.ProcessRequest(inv);
            }
            catch (Exception ex)
            {
                //handle general exception (serialize, etc)
                IsFatalError = true;
                Message = HelperCommon.GetExceptionMessageTreeValues(ex);
                return retVal;
            }
            return retVal;   
        }

        /// <summary>
        /// Returns null after setting IsFatalError and Message, which both processing methods turn
        /// into return code 1.
        /// </summary>
        private Invocation GetInvocation()
        {
            try
            {
                InvocationClient invocationClient;
                Invocation invocation = null;
                try
                {
                    // The first attempt reuses the client cached for the TCFN path; any exception
                    // from it or from Invocation.Create falls through to the retry.
                    invocationClient = InvocationClientCache.Instance.GetInvocationClient(this.TCFNConfigFilePath, false);
                    invocation = Invocation.Create(invocationClient, ConfigItem.System, ConfigItem.Name, ConfigItem.Version);
                }
                catch
                {
                    //forces to create invocationClient again
                    invocationClient = InvocationClientCache.Instance.GetInvocationClient(this.TCFNConfigFilePath, true);
                    // The retry runs after the cache entry was replaced with a newly created
                    // client; if it fails too, the outer catch sets IsFatalError and returns null.
                    invocation = Invocation.Create(invocationClient, ConfigItem.System, ConfigItem.Name, ConfigItem.Version);
                }

                return invocation;
            }
            catch (Exception ex)
            {
                //handle general exception (serialize, etc)
                IsFatalError = true;
                Message = HelperCommon.GetExceptionMessageTreeValues(ex);
                return null;
            }
        }

        /// <summary>
        /// Yields 0 after a warning-free invoke, 1 on a warning, otherwise the code chosen by
        /// InvocationMethodCall's catch blocks.
        /// </summary>
        private int ProcessRequest(Invocation inv)
        {
            return this.InvocationMethodCall(() => { inv.Invoke(); }, inv);
        }

        private int GetResponse(Invocation inv, out string resp)
        {
            // Starts empty, so resp is an empty string rather than null when reading the response
            // throws.
            string tmp = string.Empty;
            int retVal = this.InvocationMethodCall(() => { tmp = inv.GetResponseString(); }, inv);
            resp = tmp;            
            return retVal;
        }

        //try catch wrapper method for Invocation calls (ProcessRequest and GetResponse methods)
        private int InvocationMethodCall(Action a, Invocation inv)
        {
            // Default for exception paths is -1; only client and factory errors set 1.
            int retVal = -1;
            try
            {
                a();
                // A completed call returns 0, or 1 when HandleError finds a warning, whose text is
                // then in Message.
                return HandleError(inv) ? 0 : 1;
            }
            catch (InvocationTimeoutException ex)
            {
                IsError = true;
                Message = string.Format("{0} Timeout: {1}", a.Method.Name, ex.ToString());
            }
            catch (InvocationBackendException ex)
            {
                // Stored so ProcessRequestWithResponse can still read the response; Fatal decides
                // between IsFatalError and IsError, and the whole exception is logged for its
                // details.
                InvocationBackendException = ex;
                IsFatalError = ex.Fatal;
                IsError = !ex.Fatal;
                Message = string.Format("{0} InvocationBackendException: {1}", a.Method.Name, ex.ToString());
                log.Error(ex); //to see InvocationBackendException.Details
            }
            catch (InvocationRequestException ex)
            {
                IsError = true;
                Message = string.Format("{0} Error setting request: {1}", a.Method.Name, ex.ToString());
            }
            catch (InvocationInvokeException ex)
            {
                IsError = true;
                Message = string.Format("{0} Internal error while calling service: {1}", a.Method.Name, ex.ToString());
            }
            catch (InvocationClientException ex)
            {
                IsError = true;
                Message = string.Format("{0} Client error: {1}", a.Method.Name, ex.ToString());
                retVal = 1;
            }
            catch (InvocationClientFactoryException ex)
            {
                IsError = true;
                Message = string.Format("{0} Factory error: {1}", a.Method.Name, ex.ToString());
                retVal = 1;
            }             
            catch (InvocationException ex)
            {
                IsError = true;
                Message = string.Format("{0} General API error: {1}", a.Method.Name, ex.ToString());
            }
            catch (Exception ex)
            {
                IsError = true;
                Message = string.Format("{0} Other exception: {1}", a.Method.Name, ex.ToString());
            }
            return retVal;
        }

        //international error support
        private bool HandleError(Invocation inv)
        {
            // IsWarning is overwritten from the invocation each time this runs.
            bool retVal = true;
            IsWarning = inv.IsWarningIssued;
            if (IsWarning)
            {
                retVal = false;
                // The warning code is looked up in resources for cultInfo, falling back to the
                // service's description; an empty warning code makes ErrorTranslator return null,
                // so Message becomes null.
                Message = ErrorTranslator.GetError(inv.WarningCode, inv.WarningDesc, cultInfo);
            }
            return retVal;
        }
      
        public string Serialize()
        {
            return Serialize(true);
        }

        /// <summary>
        /// The log flag controls only the file log; the parameterless overload always logs.
        /// </summary>
        public string Serialize(bool log)
        {
            // A plain StringWriter reports UTF-16, which XmlWriter would write into the
            // declaration; this wrapper makes it declare utf-8 instead.
            StringWriterWithEncoding stringWriter = new StringWriterWithEncoding(System.Text.Encoding.UTF8);
            XmlWriter xmlWriter;
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            Type myType = typeof(TRequestData);

            xmlWriter = XmlWriter.Create(stringWriter, xmlSettings);                

            // A serializer is built for TRequestData on every call; the namespaces overload is
            // used only when namespaces were supplied.
            XmlSerializer myRequestSerializer = new XmlSerializer(myType);
            if (this.XmlNamespaces != null)
            {
                myRequestSerializer.Serialize(xmlWriter, this.RequestData, this.XmlNamespaces);
            }
            else
            {
                myRequestSerializer.Serialize(xmlWriter, this.RequestData);
            }
            // Closing flushes the writer, so the string has to be read after this.
            xmlWriter.Close();
            if (log)
            {
                HelperCommon.Logger.Write(
                "ISOR_TIF_LogFile", "REQUEST:\n" + stringWriter.ToString(), true);
            }

            return stringWriter.ToString();
        }

        private TResponseData Deserialize(string xmlString)
        {
            // Logged before parsing, so a malformed response is still recorded.
            HelperCommon.Logger.Write("ISOR_TIF_LogFile", "RESPONSE:\n" + xmlString, true);

            TResponseData retVal;
            Type myType = typeof(TResponseData);
            
            StringReader strReader = new StringReader(xmlString);
            XmlReader xmlReader = XmlReader.Create(strReader);
            XmlSerializer myResponseSerializer = new XmlSerializer(myType);
            //added XmlReader, because of Unknown node exception 
            retVal = (TResponseData)myResponseSerializer.Deserialize(xmlReader);
            xmlReader.Close();
            strReader.Close();
            // The plain deserialization result is kept and only extended with choice data when
            // ResponseWithChoice is set.
            if (this.ResponseWithChoice)
            {
                return DeserializeWithChoice(retVal, xmlString);
            }
            return retVal;
        }

        //Deserialize method for response with choice (xml elements not specified in xsd, but by rule)
        private TResponseData DeserializeWithChoice(TResponseData retVal, string xmlString)
        {
            // The same text is parsed again into a DataSet with an inferred schema: nested or
            // repeated elements become tables named after the element, and their children become
            // columns, so choice elements unknown to TResponseData can be read by name.
            DataSet dataSet = new DataSet();
            using (StringReader sr = new StringReader(xmlString))
            {
                dataSet.ReadXml(sr, XmlReadMode.InferSchema);
            }
            //handle response with choice
            //method for single choice element
            object responseChoice = Activator.CreateInstance(ResponseChoiceType);
            // Only the table named exactly ResponseChoiceXmlElement (ordinal, case-sensitive)
            // fills the single choice object; with several rows, later rows overwrite earlier
            // values because the same object is reused.
            foreach (DataTable table in dataSet.Tables)
            {
                string tableName = table.TableName;

                if (tableName.Equals(this.ResponseChoiceXmlElement))
                {
                    foreach (DataRow row in table.Rows)
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            string columnName = column.ColumnName;
                            string valueString = row[columnName].ToString();

                            // Columns without a matching public property, such as the relation
                            // columns the DataSet adds, are skipped.
                            PropertyInfo resPropInfo = this.ResponseChoiceType.GetProperty(columnName);
                            if (resPropInfo != null)
                            {
                                //set the value
                                //WCFValueSerializer cannot serialize enums, we have to convert value instead using Activator
                                try
                                {
                                    // Values arrive as text and go through Convert.ChangeType, for
                                    // example "5" on an int property becomes 5; a failed
                                    // conversion is logged at debug level, and that property keeps
                                    // its default.
                                    resPropInfo.SetValue(responseChoice, System.Convert.ChangeType(valueString, resPropInfo.PropertyType), null);
                                }
                                catch (Exception ex)
                                {
                                    log.Debug(ex);
                                }
                            }
                        }
                    }
                    //assign the result into WRUsluga.response, there is no dummy fields named PotvrzeniVazeb...1,2,3,....
                    PropertyInfo responsePropInfo = typeof(TResponseData).GetProperty("response");
                    // The choice object is stored in the Item property of TResponseData's response
                    // property; if either property does not exist, nothing is assigned.
                    if (responsePropInfo != null)
                    {
                        object responseResult = responsePropInfo.GetValue(retVal, null);
                        PropertyInfo itemPropInfo = responsePropInfo.PropertyType.GetProperty("Item");
                        if (itemPropInfo != null)
                        {
                            itemPropInfo.SetValue(responseResult, responseChoice, null);
                        }
                    }
                }
            }

            //method for choice element array
            if (ResponseChoiceWithArray)
            {
                // Runs after the single-choice pass, so the array goes into the same
                // responseChoice object, which response.Item already references when
                // ResponseChoiceType is a class.
                foreach (DataTable table in dataSet.Tables)
                {
                    string tableName = table.TableName;

                    if (tableName.Equals(ResponseChoiceInnerXmlElement))
                    {
                        ArrayList results = new ArrayList();
                        foreach (DataRow row in table.Rows)
                        {
                            // One new inner item per row, so each row becomes one array element in
                            // row order.
                            object responseChoiceInnerItem = Activator.CreateInstance(ResponseChoiceInnerType);
                            foreach (DataColumn column in table.Columns)
                            {
                                string columnName = column.ColumnName;
                                string valueString = row[columnName].ToString();

                                PropertyInfo resPropInfo = this.ResponseChoiceInnerType.GetProperty(columnName);
                                if (resPropInfo != null)
                                {
                                    //set the value
                                    //WCFValueSerializer cannot serialize enums, we have to convert value instead using Activator
                                    try
                                    {
                                        resPropInfo.SetValue(responseChoiceInnerItem, System.Convert.ChangeType(valueString, resPropInfo.PropertyType), null);
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Debug(ex);
                                    }
                                }
                            }
                            results.Add(responseChoiceInnerItem);
                        }
                        //assign the result into choice
                        PropertyInfo resultItemsPropInfo = this.ResponseChoiceType.GetProperty(this.ResponseChoiceArrayProperty);
                        
                        if (resultItemsPropInfo != null)
                        {
                            // ToArray with the inner type yields a typed array, for example three
                            // rows give a ResponseChoiceInnerType array of length 3 that an
                            // array-typed property accepts.
                            resultItemsPropInfo.SetValue(responseChoice, results.ToArray(this.ResponseChoiceInnerType), null);
                        }
                    }
                }
            }
            //end of data parsing
            return retVal;
        }
    }
}
