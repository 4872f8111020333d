/*
 * Reads typed values from a subject's time-bounded attribute list and turns some of them into
 * derived objects: partner type, court register, addresses, identity documents, legal form and
 * care-team contacts. Every lookup goes through isValidAttrCondition, which keeps only attributes
 * whose code matches and whose validity window contains the current moment. GetString takes the
 * newest such attribute, and the higher-level methods build on GetString or GetStrings. XML-valued
 * attributes are parsed with GetChildNodeTextByName over the root's direct children, and a
 * malformed value is logged and skipped rather than thrown. Legal-form lookups read the
 * RM_LEGALFORM table through DBLib and keep it in the web cache for an hour when a request context
 * exists.
 */
using cz.belletix.db;
using log4net;
using NORSATIX.Isor.Common.Services.Code;
using NORSATIX.Isor.Common.Services.SubjectDirectoryService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Xml;

namespace NORSATIX.Isor.Common.Services.Extensions
{
    public static class SubjectExtensions
    {
        /// <summary>
        /// Vraci hodnotu atributu jako string
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <param name="code">kod atributu</param>
        /// <returns></returns>
        public static string GetString(this Subject subject, string code)
        {
            // A subject with no attribute list yields an empty string, the same result as a
            // missing or currently invalid attribute, so callers cannot tell these cases apart.
            if (subject.Attribute == null)
                return string.Empty;

            var result = string.Empty;

            // Any exception during the lookup, such as a null element in the attribute list, is
            // logged and turned into an empty result instead of propagating.
            try
            {
                var attribute = GetValidAttribute(subject, code);

                if (attribute != null)
                {
                    result = attribute.Value;
                }
            }
            catch (Exception exception)
            {
                log.ErrorFormat(
                    "Subject GetString() failed. Subject ID: {0}, code: {1}, exception: {2}", subject.Id, code, exception);
            }

            return result;
        }

        /// <summary>
        /// Vraci hodnotu atributu jako long
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <param name="code">kod atributu</param>
        /// <returns></returns>
        public static long? GetLong(this Subject subject, string code)
        {
            // Null means the attribute is absent, not valid now, or not an integer; zero is a real
            // parsed value.
            if (subject.Attribute == null)
                return null;

            long? result = null;

            try
            {
                var attribute = GetValidAttribute(subject, code);

                if (attribute != null)
                {
                    long parsedValue;

                    // Parsing uses the current culture's integer rules: "42" gives 42, while
                    // "42.0" or "12a" fail, leave the result null and are logged only at debug
                    // level.
                    if (long.TryParse(attribute.Value, out parsedValue))
                    {
                        result = parsedValue;
                    }
                    else
                    {
                        log.DebugFormat(
                            "Subject GetLong() failed. Subject ID: {0}, code: {1}, cannot parse value: {2}",
                            subject.Id, code, attribute.Value);
                    }
                }
            }
            catch (Exception exception)
            {
                log.ErrorFormat(
                    "Subject GetLong() failed. Subject ID: {0}, code: {1}, exception: {2}", subject.Id, code, exception);
            }

            return result;
        }
        public static DateTime GetDateTime(this Subject subject, string code)
        {
            // DateTime.MinValue is the not-found result for a missing attribute list, a missing
            // attribute or an unparsable value.
            var result = DateTime.MinValue;

            if (subject.Attribute == null)
                return result;

            try
            {
                var attribute = GetValidAttribute(subject, code);

                if (attribute != null)
                {
                    // conversion to DateTime
                    DateTime dtValue;
                    // A fixed en-US culture makes parsing independent of the server's locale, so
                    // purely numeric dates are read month first.
                    CultureInfo ci = new CultureInfo("en-US", false);

                    if (DateTime.TryParse(attribute.Value, ci, DateTimeStyles.None, out dtValue))
                    {
                        result = dtValue;
                    }
                    else
                    {
                        log.DebugFormat(
                            "Subject GetDateTime() failed. Subject ID: {0}, code: {1}, cannot parse value: {2}",
                            subject.Id, code, attribute.Value);
                    }
                }
            }
            catch (Exception exception)
            {
                log.ErrorFormat(
                    "Subject GetDateTime() failed. Subject ID: {0}, code: {1}, exception: {2}", subject.Id, code, exception);
            }

            return result;
        }

        /// <summary>
        /// Vraci hodnoty atributu jako string
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <param name="code">kod atributu</param>
        /// <returns></returns>
        public static List<string> GetStrings(this Subject subject, string code)
        {
            var result = new List<string>();

            if (subject.Attribute == null)
                return result;

            try
            {
                // Unlike GetString, this keeps every currently valid attribute with the code, in
                // the subject's list order, without picking the newest.
                var attributes = GetValidAttributes(subject, code);

                result.AddRange(attributes
                    .Where(attr => attr != null)
                    .Select(attr => attr.Value)
                );
            }
            catch (Exception exception)
            {
                log.ErrorFormat(
                    "Subject GetStrings() failed. Subject ID: {0}, code: {1}, exception: {2}", subject.Id, code, exception);
            }

            return result;
        }

        /// <summary>
        /// Vraci typ partnera
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <returns></returns>
        public static string GetPartnerType(this Subject subject, string legalFormCode)
        {
            // Read before the switch, though only the legal-person branch uses it.
            var legalForm = subject.GetString(legalFormCode);

            switch (subject.SubjectType)
            {
                case "LOCAL_FO":
                case "FOREIGN_FO":
                    return "FO";
                case "LOCAL_PO":
                case "FOREIGN_PO":
                case "BANK":
                    // Wrapping the value in commas makes the test match whole list entries only:
                    // "101" becomes ",101," and is found, while "10" becomes ",10," and is not,
                    // even though "10" is a substring of the list. An empty legal form gives PO.
                    if (legalForm.Length > 0 &&
                        ",101,102,103,104,105,106,107,108,".Contains(("," + legalForm + ",")))
                        return "FOP";
                    return "PO";
                // Any other subject type, including UNKNOWN, gives UNK; GetUnknownPartnerType
                // classifies such subjects from their attribute values instead.
                default:
                    return "UNK";
            }
        }

        /// <summary>
        /// Vraci typ partnera odvozene ze sekce Business cards (pro subjekty s subject type "UNKNOWN")
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <param name="legalFormCode">kod prarvni formy</param>
        /// <param name="icCode">kod IC</param>
        /// <param name="rcCode">kod RC</param>
        /// <param name="tradeNameCode">kod obchodniho jmena</param>
        /// <param name="surNameCode">kod prijmeni</param>
        /// <returns></returns>
        public static string GetUnknownPartnerType(this Subject subject, string legalFormCode, string icCode, string rcCode, string tradeNameCode, string surNameCode)
        {
            // The checks run in a fixed priority order and the first non-empty attribute decides:
            // IC, then RC, then trade name, then surname. A subject with both IC and RC is
            // therefore classified from IC.
            if (subject.GetString(icCode).Length > 0)
            {
                var legalForm = subject.GetString(legalFormCode);

                // Same whole-entry comma test as in GetPartnerType.
                if (legalForm.Length > 0 &&
                        ",101,102,103,104,105,106,107,108,".Contains(("," + legalForm + ",")))
                    return "FOP";

                return "PO";
            }
            if (subject.GetString(rcCode).Length > 0)
            {
                return "FO";
            }
            if (subject.GetString(tradeNameCode).Length > 0)
            {
                return "PO";
            }
            if (subject.GetString(surNameCode).Length > 0)
            {
                return "FO";
            }

            // Returned only when none of the four attributes has a current non-empty value.
            return "NENALEZEN";
        }

        /// <summary>
        /// Vraci informace o registraci subjektu pocinaje nazvem soudu
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <param name="regCourtCode">kod atributu obsahujiciho jmeno soudu</param>
        /// <param name="fileCoverCode">kod atributu obsahujici firm registration number XML</param>
        /// <returns><RegNr></returns>
        public static Register GetRegister(this Subject subject, string regCourtCode, string fileCoverCode)
        {
            // The court code and the file cover are read independently, so either part can be
            // filled while the other keeps its default.
            Register register = default(Register);

            // Only the listed codes map to a court name; any other value, including empty, leaves
            // RegNr at its default.
            switch (subject.GetString(regCourtCode))
            {
                case "1":
                    register.RegNr = "Městský soud v Praze";
                    break;
                case "3":
                    register.RegNr = "Krajský soud v Českých Budějovicích";
                    break;
                case "4":
                    register.RegNr = "Krajský soud v Plzni";
                    break;
                case "5":
                    register.RegNr = "Krajský soud v Ústí nad Labem";
                    break;
                case "6":
                    register.RegNr = "Krajský soud v Hradci Králové";
                    break;
                case "7":
                    register.RegNr = "Krajský soud v Brně";
                    break;
                case "8":
                    register.RegNr = "Krajský soud v Ostravě";
                    break;
            }
            var firmRegNr = subject.GetString(fileCoverCode);
            // The file cover attribute holds XML whose root's direct children Section and Number
            // fill O and Sz; absent children give empty strings.
            if (firmRegNr != string.Empty)
            {
                var xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(firmRegNr);

                    var chldNodes = xmlDoc.DocumentElement.ChildNodes;
                    register.O = chldNodes.GetChildNodeTextByName("Section");
                    register.Sz = chldNodes.GetChildNodeTextByName("Number");
                }
                catch (Exception exception)
                {
                    // Malformed XML is only logged, and the court name already set is still
                    // returned.
                    log.ErrorFormat("   GetRegisterERROR({0}, '{1}'): {2}", subject.Id, firmRegNr, exception);
                }
            }

            return register;
        }

        /// <summary>
        /// Metoda vraci seznam adres subjektu
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <returns></returns>
        public static List<Address> GetAddresses(this Subject subject)
        {
            var result = new List<Address>();
            // The attribute code is fixed here, unlike GetIdentityDocuments, which takes it as a
            // parameter.
            var contactAddresses = GetStrings(subject, "ContactAddress");
            Address address;

            foreach (var contactAddr in contactAddresses)
            {
                // Empty values are skipped before parsing, since LoadXml throws on them.
                if (contactAddr == string.Empty) continue;

                address = new Address();
                var xmlDoc = new XmlDocument();
                // Each entry is parsed in its own try block, so one malformed address is logged
                // and dropped while the rest are still returned.
                try
                {
                    xmlDoc.LoadXml(contactAddr);

                    var chldNodes = xmlDoc.DocumentElement.ChildNodes;

                    address.AddressXml = contactAddr;
                    // AddressType is upper-cased so callers can compare it case-sensitively.
                    address.AddressType = chldNodes.GetChildNodeTextByName("AddressType").ToUpper();
                    // Only the exact lowercase text "true" sets the flag; "True" or "1" give
                    // false.
                    address.PrefferedFlag = chldNodes.GetChildNodeTextByName("PreferredFlag") == "true";
                    address.AddressSee = chldNodes.GetChildNodeTextByName("Addressee");
                    address.Street = chldNodes.GetChildNodeTextByName("Street");
                    address.Nr = chldNodes.GetChildNodeTextByName("HouseNumber");
                    address.City = chldNodes.GetChildNodeTextByName("City");
                    address.Zip = chldNodes.GetChildNodeTextByName("PostalCode");
                    // The child element name contains a dot and is matched literally against the
                    // node name.
                    address.Country = chldNodes.GetChildNodeTextByName("Country.Code");
                    address.AdditionalInfo = chldNodes.GetChildNodeTextByName("AdditionalInfo");

                    result.Add(address);
                }
                catch (Exception exception)
                {
                    log.ErrorFormat("   GetAddressERROR({0}, '{1}'): {2}", subject.Id, contactAddr, exception);
                }
            }

            return result;
        }

        /// <summary>
        /// Metoda vraci seznam indentifikacnich dokumentu subjektu
        /// </summary>
        /// <param name="subject">subjekt</param>
        /// <returns></returns>
        public static List<IdentityDocument> GetIdentityDocuments(this Subject subject, string subjectattrIdentitydocument)
        {
            var result = new List<IdentityDocument>();
            var identityDocs = GetStrings(subject, subjectattrIdentitydocument); //"IdentityDocument"

            foreach (var identityDoc in identityDocs)
            {
                if (identityDoc == string.Empty) continue;
                var xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(identityDoc);

                    var chldNodes = xmlDoc.DocumentElement.ChildNodes;
                    var iDoc = new IdentityDocument
                    {
                        DocumentType = chldNodes.GetChildNodeTextByName("DocumentType"),
                        Identifier = chldNodes.GetChildNodeTextByName("Identifier"),
                        Issuer = chldNodes.GetChildNodeTextByName("Issuer"),
                        ValidFrom = DateTime.Parse(chldNodes.GetChildNodeTextByName("ValidFrom"), new CultureInfo("en-US", false)),
                        ValidTo = DateTime.Parse(chldNodes.GetChildNodeTextByName("ValidTo"), new CultureInfo("en-US", false))
                    };

                    result.Add(iDoc);
                }
                catch (Exception exception)
                {
                    log.ErrorFormat("   GetIdentityDocumentERROR({0}, '{1}'): {2}", subject.Id, identityDoc, exception);
                }
            }

            return result;
        }

        /// <summary>
        /// Metoda vraci zkratku PF (podle IDLEGALFORM z tabulky RM_LEGALFORM), na kterou se provadi financovani
        /// </summary>
        public static string GetLegalForm(this Subject subject, DBLib db)
        {
            // Returns the NAME column of the RM_LEGALFORM row matching the subject's LegalForm
            // code, or empty when there is no code or no matching row.
            return subject.GetLegalForm(db, "NAME");
        }

        /// <summary>
        /// Metoda vraci ID právní formy (IDLEGALFORM z tabulky RM_LEGALFORM)
        /// </summary>
        public static long? GetIdLegalForm(this Subject subject, DBLib db)
        {
            // The IDLEGALFORM column comes back as text and is parsed here; empty or non-numeric
            // text gives null.
            var legalFormId = subject.GetLegalForm(db, "IDLEGALFORM");
            long lId;
            return !string.IsNullOrEmpty(legalFormId) && long.TryParse(legalFormId, out lId) ? lId : (long?)null;
        }

        /// <summary>
        /// Vraci partnery cleny Staturatory bodies (tabulka RM_EMPLOYEE) jako seznam (EmployeeInfo)
        /// </summary>
        /// <param name="subject">Subjekt reprezentujici rodice</param>
        /// <param name="db">DBLib pro dotaz na Staturatory bodies</param>
        /// <returns>seznam parnerů</returns>
        public static List<EmployeeInfo> GetEmployeeInfos(this Subject subject, DBLib db)
        {
            var result = new List<EmployeeInfo>();

            // Builds one EmployeeInfo from a single XML-valued attribute and returns null for an
            // empty value or for XML that fails to load, so the caller only has to skip nulls.
            Func<string, EmployeeInfo> f = attr =>
            {
                var xmlEmployee = subject.GetString(attr);

                if (xmlEmployee == string.Empty) return null;

                var xmlDoc = new XmlDocument();

                try
                {
                    xmlDoc.LoadXml(xmlEmployee);
                    if (xmlDoc.DocumentElement == null) return null;
                    var nodes = xmlDoc.DocumentElement.ChildNodes;

                    // Type records the attribute code the entry came from, which lets callers tell
                    // the three roles apart.
                    return new EmployeeInfo
                    {
                        Type = attr,
                        Code = nodes.GetChildNodeTextByName("Code"),
                        Name = nodes.GetChildNodeTextByName("Name"),
                        Email = nodes.GetChildNodeTextByName("Email")
                    };
                }
                catch (Exception exception)
                {
                    log.ErrorFormat("   GetEmployeeInfos({0}, '{1}'): {2}", subject.Id, xmlEmployee, exception);
                }

                return null;
            };

            // The three roles are read in a fixed order, so the result holds zero to three entries
            // in the order Business, RiskManager, RiskAnalyst.
            var business = f("PrimaryCare.Business");
            if (business != null) result.Add(business);

            var riskManager = f("PrimaryCare.RiskManager");
            if (riskManager != null) result.Add(riskManager);

            var riskAnalyst = f("PrimaryCare.RiskAnalyst");
            if (riskAnalyst != null) result.Add(riskAnalyst);

            return result;
        }

        /// <summary>
        /// Funkcni podminka validity atributu
        /// </summary>
        private static readonly Func<SubjectAttribute, string, DateTime, bool> isValidAttrCondition =
            (attr, code, now) =>
            string.Equals(attr.Code, code, StringComparison.CurrentCultureIgnoreCase)
            && attr.Value != null
            && attr.ValidFrom < now
            && (attr.ValidTo == DateTime.MinValue || attr.ValidTo > now);

        /// <summary>
        /// Vraci atribut, pokud je pro dany cas validni
        /// </summary>
        private static SubjectAttribute GetValidAttribute(Subject subject, string code)
        {
            // Now is captured once so every attribute is tested against the same moment. An
            // attribute counts when its code matches ignoring case under the current culture, its
            // value is non-null, ValidFrom is strictly earlier than now, and ValidTo is either
            // DateTime.MinValue, meaning open-ended, or later than now.
            var now = DateTime.Now;

            // Among several valid attributes, the one with the latest ValidFrom wins: an
            // open-ended one valid from last year and another valid from last month resolve to the
            // one from last month. No match gives null.
            return subject.Attribute.Where(t => isValidAttrCondition(t, code, now)).OrderByDescending(t => t.ValidFrom).FirstOrDefault();
        }

        /// <summary>
        /// Vraci seznam atributu, kazdy, pokud je pro dany cas validni
        /// </summary>
        private static List<SubjectAttribute> GetValidAttributes(Subject subject, string code)
        {
            // Uses the same single moment and the same condition as GetValidAttribute, but keeps
            // all matches.
            var now = DateTime.Now;

            return subject.Attribute.Where(t => isValidAttrCondition(t, code, now)).ToList();
        }

        /// <summary>
        /// Vraci bud zkratku PF (podle IDLEGALFORM z tabulky RM_LEGALFORM), na kterou se provadi financovani
        /// nebo ID pravni formy, pokud ziska parametr selectedColumn = IDLEGALFORM, jinak vraci prazdny textovy retezec
        /// </summary>
        private static string GetLegalForm(this Subject subject, DBLib db, string selectedColumn)
        {
            // The column name is checked up front because it is used as an index into the found
            // row; the two public wrappers pass NAME or IDLEGALFORM.
            if (selectedColumn == null) throw new ArgumentNullException("selectedColumn");
            var code = subject.GetString("LegalForm");

            // A subject without a LegalForm value causes no database or cache access at all.
            if (string.IsNullOrEmpty(code)) return string.Empty;

            Func<DataTable, string> f = dt =>
            {
                // Single quotes are doubled for DataTable filter syntax, so a code O'X becomes the
                // filter CODE = 'O''X'. When several rows match, the first one is used.
                var rows = dt.Select("CODE = '" + code.Replace("'", "''") + "'");
                return rows.Length > 0 ? rows[0][selectedColumn].ToString() : string.Empty;
            };

            DataTable table;
            // Without an HttpContext, for example outside a web request, the table is loaded from
            // the database on every call and never cached.
            if (HttpContext.Current == null || HttpContext.Current.Cache["LegalFormList"] == null)
            {
                table = new DataTable();
                try
                {
                    db.FillDataTable(table, "SELECT * FROM RM_LEGALFORM");
                }
                catch (Exception exception)
                {
                    // A failed query returns empty and caches nothing, so the next call tries the
                    // database again.
                    log.ErrorFormat("GetLegalForm() failed. Code: {0}, Exception: {1}", code, exception);
                    return string.Empty;
                }
                if (HttpContext.Current != null)
                {
                    // The whole table is cached under one key for an absolute 60 minutes and
                    // shared by all requests, so changes to the table show up only after the entry
                    // expires.
                    HttpContext.Current.Cache.Insert("LegalFormList", table, null, DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration);
                }
            }
            else
            {
                table = (DataTable)HttpContext.Current.Cache["LegalFormList"];
            }
            return f(table);
        }

        /// <summary>
        /// The logger is named after SubjectDirectory, the same name XmlNodeListExtensions uses, so
        /// both classes write to one logger.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(SubjectDirectory).FullName);
    }
}
