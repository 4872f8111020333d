using log4net;
using NORSATIX.Isor.Common.Services;
using System.Xml;

namespace NORSATIX.Isor.Common.Services.Extensions
{
    /// <summary>
    /// Lookups scan only the given list, not descendants, and return the first matching node by
    /// exact, case-sensitive name.
    /// </summary>
    public static class XmlNodeListExtensions
    {
        /// <summary>
        /// Vraci text nalezeneho (prvniho) nodu se zadanym jmenem nebo prazdny string, pokud neni nalezen
        /// </summary>
        /// <param name="list">seznam nodu</param>
        /// <param name="name">jmeno potomka</param>
        /// <returns>text obsahu nebo prazdny text</returns>
        public static string GetChildNodeTextByName(this XmlNodeList list, string name)
        {
            // A missing node and a node with empty text both come back as an empty string, so
            // callers cannot tell them apart.
            foreach (XmlNode node in list)
            {
                if (node.Name == name)
                {
                    log.DebugFormat("   GetChildNodeTextByName({0}): {1}", name, node.InnerText);
                    return node.InnerText;
                }
            }
            log.DebugFormat("   GetChildNodeTextByName({0}):", name);

            return string.Empty;
        }

        /// <summary>
        /// Vraci boolean hodnotu nalezeneho (prvniho) nodu se zadanym jmenem nebo false, pokud neni nalezen
        /// </summary>
        /// <param name="list">seznam nodu</param>
        /// <param name="name">jmeno potomka</param>
        /// <returns>boolean hodnota obsahu nebo false</returns>
        public static bool GetChildNodeBoolTextByName(this XmlNodeList list, string name)
        {
            foreach (XmlNode node in list)
            {
                if (node.Name == name)
                {
                    log.DebugFormat("   GetChildNodeBoolTextByName({0}): {1}", name, node.InnerText);
                    // Only the exact lowercase text "true" counts; "True", "1" or surrounding
                    // whitespace all give false.
                    return node.InnerText == "true";
                }
            }
            log.DebugFormat("   GetChildNodeBoolTextByName({0}):", name);

            return false;
        }

        /// <summary>
        /// The logger is named after SubjectDirectory, so these debug lines land in that logger's
        /// output and level settings.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(SubjectDirectory).FullName);
    }
}
