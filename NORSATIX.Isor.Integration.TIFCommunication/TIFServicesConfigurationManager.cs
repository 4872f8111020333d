using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Xml.XPath;
using System.Xml.Linq;
using NORSATIX.Isor.Integration.Utils;

namespace NORSATIX.Isor.Integration.TIFCommunication
{
    public class TIFServicesConfigurationManager
    {
        public static readonly string TifConfigurationKey_Common = "TIFServicesConfiguration";
        public static readonly string TifConfigurationKey_ODM = "TIFServicesConfiguration_ODM";
        public static readonly string TifConfigurationKey_ESS = "TIFServicesConfiguration_ESS";
        public static readonly string TifConfigurationKey_DMS = "TIFServicesConfiguration_DMS";
        public static readonly string TifConfigurationKey_RCB = "TIFServicesConfiguration_RCB";
        public static readonly string TifConfigurationKey_MS = "TIFServicesConfiguration_MS";

        /// <summary>
        /// Cache keyed by the requested key, not the key actually read, so a fallback to the common
        /// setting is stored under the specific key. Access is synchronised by locking the dictionary.
        /// </summary>
        private static Dictionary<string, TIFServicesConfiguration> cfgs = new Dictionary<string, TIFServicesConfiguration>();

        public static TIFServicesConfiguration GetTifConfiguration(string tifServicesConfigurationKey, out string result)
        {
            result = string.Empty;

            if (String.IsNullOrEmpty(tifServicesConfigurationKey))
            {
                result = "Nedefinovaný klíč pro konfiguraci komunikace s integrační platformou.";
                HelperCommon.Logger.Write("ISOR_TIF_LogFile"
                    , String.Format("Configuration ERROR: {0}", result));

                return null;
            }

            //performance critical
            lock (cfgs)
            {
            if (!cfgs.ContainsKey(tifServicesConfigurationKey))
            {
                //every applications may need different settings, point to their own specific TifConfigurationKey in its web.config
                //reading from config every time is not performance critical
                var cfg = ConfigurationManager.AppSettings[tifServicesConfigurationKey];
                if (String.IsNullOrEmpty(cfg))
                {
                    result = String.Format("Nebyla nalezena konfigurace pro komunikaci s integrační platformou pod klíčem '{0}'.", tifServicesConfigurationKey);
                    HelperCommon.Logger.Write("ISOR_TIF_LogFile"
                        , String.Format("Configuration ERROR: {0}", result));
                    // With the common key itself there is nothing to fall back to.
                    if (tifServicesConfigurationKey.CompareTo(TifConfigurationKey_Common) == 0)
                    {
                        //it is already the common one
                        HelperCommon.Logger.Write("ISOR_TIF_LogFile"
                            , String.Format("Configuration ERROR: {0}", result));

                        return null;
                    }
                    else
                    {
                        //try common
                        cfg = ConfigurationManager.AppSettings[TifConfigurationKey_Common];
                        if (String.IsNullOrEmpty(cfg))
                        {
                            HelperCommon.Logger.Write("ISOR_TIF_LogFile"
                                , String.Format("Configuration ERROR: {0}", result));
                            result += String.Format("Ani pod společným klíčem '{0}'.", TifConfigurationKey_Common);
                            return null;
                        }
                    }
                }

                // Reached with either the specific or the common file path; the earlier "not
                // found" message is cleared on the fallback.
                result = String.Empty;
                TIFServicesConfiguration retVal = new TIFServicesConfiguration(cfg);
                if (retVal == null)
                {
                    return null;
                }
                // The lock ensures no other thread cached the same key first.
                cfgs.Add(tifServicesConfigurationKey, retVal);
                return retVal;

            }

            return cfgs[tifServicesConfigurationKey];
            }
            
        }
    }

    public class TIFServicesConfigurationItem
    {
        public string System;
        public string Name;
        public string Version;
    }

    public class TIFServicesConfiguration
    {
        private IDictionary<string, TIFServicesConfigurationItem> items;
        private string TCFNConfigurationFilePathPrivate;
        private string ConfigurationFilePathPrivate;

        public string TCFNConfigurationFilePath 
        { 
            get 
            {
                return this.TCFNConfigurationFilePathPrivate;
            }
        }

        public string ConfigurationFilePath
        {
            get
            {
                return this.ConfigurationFilePathPrivate;
            }
        }

        //Static definition for fixed XML structure elements and attributes.
        private readonly string tcfnPath = String.Format("{0}/tcfn", configRoot);
        private readonly string configurationFilePathAttributeName = "configurationFilePath";
        private readonly string codesPath = String.Format("{0}/services/service", configRoot);
        private readonly string valueAttributeName = "code";
        private readonly string systemAttributeName = "system";
        private readonly string nameAttributeName = "name";
        private readonly string versionAttributeName = "version";


        //Static definition for config application key and root element in Config file.
        private static readonly string appConfigKey = "TIFServicesConfiguration";
        private static readonly string configRoot = "tifSystemServices";

        public TIFServicesConfiguration(string path)
        {
            this.Load(path);
        }

        //Get the parameter <paramref name="attrName"/> value from the Config file (whose contents are returned by <paramref name="filePath"/> method).
        //The parameter is loaded from attribute <paramref name="attrName"/> of the <paramref name="e"/> XML element positioned by <paramref name="elementPath"/> xPath string value.
        private string GetAttributeValue(string filePath, string elementPath, XElement e, string attrName)
        {
            XAttribute a;
            if ((a = e.Attribute(attrName)) == null)
            {
                HelperCommon.Logger.Write("ISOR_TIF_LogFile"
                    , String.Format("Configuration ERROR: {0}", String.Format("Configuration attribute ({0}) of element ({1}) by path ({2}) in configuration file ({3}) not found.", attrName, e.Name, elementPath, filePath)));

                throw new ConfigurationErrorsException(String.Format("Configuration attribute ({0}) of element ({1}) by path ({2}) in configuration file ({3}) not found.", attrName, e.Name, elementPath, filePath));
            }
            return a.Value;
        }

        //Load the configuration contents from Config file.
        private void Load(string path)
        {
            XDocument source = XDocument.Load(path);

            this.ConfigurationFilePathPrivate = path;

            this.items = new Dictionary<string, TIFServicesConfigurationItem>();

            //Get list of Codes and create a dictionary using a Code for its own configuration.
            foreach (XElement codeElmt in source.XPathSelectElements(this.codesPath))
            {
                // Add throws on a duplicate code attribute; a missing attribute throws
                // ConfigurationErrorsException from GetAttributeValue.
                this.items.Add
                (
                    new KeyValuePair<string, TIFServicesConfigurationItem>
                    (
                        this.GetAttributeValue(path, this.codesPath, codeElmt, this.valueAttributeName),
                        new TIFServicesConfigurationItem()
                        {
                            System =  this.GetAttributeValue(path, this.codesPath, codeElmt, this.systemAttributeName),
                            Name = this.GetAttributeValue(path, this.codesPath, codeElmt, this.nameAttributeName),
                            Version = this.GetAttributeValue(path, this.codesPath, codeElmt, this.versionAttributeName)
                        }
                    )
                );
            }

            //Get the single TCFN configuration element.
            XElement tcfnElmt;
            // Only the first matching tcfn element is used.
            if ((tcfnElmt = source.XPathSelectElement(this.tcfnPath)) == null)
            {
                HelperCommon.Logger.Write("ISOR_TIF_LogFile"
                    , String.Format("Configuration ERROR: {0}", String.Format("Configuration element by path ({0}) in configuration file ({1}) not found.", this.tcfnPath, path)));
                throw new ConfigurationErrorsException(String.Format("Configuration element by path ({0}) in configuration file ({1}) not found.", this.tcfnPath, path));
            }
            this.TCFNConfigurationFilePathPrivate = this.GetAttributeValue(path, this.tcfnPath, tcfnElmt, this.configurationFilePathAttributeName);

        }

        //Load the configuration of the one instance identified by Code <paramref name="key"/>.
        public TIFServicesConfigurationItem GetCfgItem(string key)
        {
            return this.GetCfgItemPrivate(key);
        }

        //Load the configuration file path of TCFN client configuration contents.
        private string GetTCFNConfigurationFilePath()
        {
            return TCFNConfigurationFilePathPrivate;
        }

        //Load the configuration of the one instance identified by Code <paramref name="key"/>.
        private TIFServicesConfigurationItem GetCfgItemPrivate(string key)
        {
            TIFServicesConfigurationItem retVal = null;
            // An unknown code returns null rather than throwing; Init turns that into an
            // exception.
            this.items.TryGetValue(key, out retVal);
            return retVal;
        }
    }
}
