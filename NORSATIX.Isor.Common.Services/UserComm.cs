/*
 * Reads employee data from an employee-directory SOAP service and maps its XML replies into an
 * Employee, an authname string or a DataTable. Each instance owns one proxy, configured in the
 * constructor. The service returns a status node and a result node; each is loaded into a DataSet
 * so that tables such as STATUS and EMPLOYEE can be read by name, and only their first row is
 * used. IsPositionCodeBanker instead checks a position code against a cached database parameter.
 * On failure, GetUser returns null, GetUserWSAuthnameById returns an empty string and FindEmployee
 * lets exceptions through.
 */
using log4net;
using System;
using System.Configuration;

namespace NORSATIX.Isor.Common.Services
{
    using Common.Services.UserService;
    using System.Data;
    using System.Xml;

    public class UserComm
    {
        /// <summary>
        /// Created once per UserComm and reused by every instance method.
        /// </summary>
        private readonly EmployeeDirectoryWebService service;
        private readonly static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region .. WebServices ..
        public UserComm()
        {
            service = new EmployeeDirectoryWebService();
            service.Url = ConfigurationManager.AppSettings["UserWebServiceUrl"];
            // A missing timeout setting converts to 0, and a non-numeric one throws from the
            // constructor.
            service.Timeout = Convert.ToInt32(ConfigurationManager.AppSettings["WebServicesTimeout"]);
        }

        /// <summary>
        /// Looks up by authname when the input contains / or \, and by employee code otherwise,
        /// lower-casing it in both cases. For example, "DOM\X1" is sent to GetEmployeeByAuthname as
        /// "dom\x1", while "X1" goes to GetEmployeeByCode as "x1".
        /// </summary>
        public Employee GetUser(string authName)
        {
            try
            {
                Employee tmpUser = new Employee();
                XmlNode WSStatus;
                XmlNode WSResult;
                if (authName.Contains("/") || authName.Contains("\\"))  /* domain/login */
                    WSResult = service.GetEmployeeByAuthname(authName.ToLower(), out WSStatus);
                else
                    WSResult = service.GetEmployeeByCode(authName.ToLower(), out WSStatus);

                // A null node from either output is reported as a timeout. The catch below turns
                // it into a null return.
                if (WSStatus == null || WSResult == null)
                    throw new Exception("Service timeout");

                DataSet WSResultDS = new DataSet();
                DataSet WSStatusDS = new DataSet();

                // Both readers are disposed once their nodes have been loaded into the DataSets.
                using (XmlNodeReader reader1 = new XmlNodeReader(WSStatus))
                using (XmlNodeReader reader2 = new XmlNodeReader(WSResult))
                {
                    WSResultDS.ReadXml(reader2);
                    WSStatusDS.ReadXml(reader1);
                }

                // The status is the CODE column of the first STATUS row. Anything other than OK
                // throws and ends in a null return.
                if (WSStatusDS.Tables["STATUS"].Rows[0]["CODE"].ToString() != "OK")
                {
                    throw new Exception("WS user not found: " + authName.ToLower());
                }

                // The EMPLOYEE table is required, but each field is optional. A missing column
                // leaves the matching Employee property at its default.
                if (!WSResultDS.Tables.Contains("EMPLOYEE"))
                {
                    throw new Exception("Invalid WS return XML.");
                }
                if (WSResultDS.Tables["EMPLOYEE"].Columns.Contains("AUTHNAME"))
                {
                    tmpUser.AuthName = WSResultDS.Tables["EMPLOYEE"].Rows[0]["AUTHNAME"].ToString();
                }
                if (WSResultDS.Tables["EMPLOYEE"].Columns.Contains("ID"))
                {
                    // The ID text must parse as Int32. Otherwise the exception leads to a null
                    // return.
                    tmpUser.EmployeeId = Convert.ToInt32(WSResultDS.Tables["EMPLOYEE"].Rows[0]["ID"].ToString());
                }
                // POSITION, DEPARTMENT and LOCATION are optional tables, each contributing the
                // CODE of its first row.
                if (WSResultDS.Tables.Contains("POSITION") &&
                    WSResultDS.Tables["POSITION"].Columns.Contains("CODE"))
                {
                    tmpUser.PositionCode = WSResultDS.Tables["POSITION"].Rows[0]["CODE"].ToString();
                }
                if (WSResultDS.Tables.Contains("DEPARTMENT") &&
                    WSResultDS.Tables["DEPARTMENT"].Columns.Contains("CODE"))
                {
                    tmpUser.DepartmentCode = WSResultDS.Tables["DEPARTMENT"].Rows[0]["CODE"].ToString();
                }
                if (WSResultDS.Tables.Contains("LOCATION") &&
                    WSResultDS.Tables["LOCATION"].Columns.Contains("CODE"))
                {
                    tmpUser.LocationCode = WSResultDS.Tables["LOCATION"].Rows[0]["CODE"].ToString();
                }
                if (WSResultDS.Tables["EMPLOYEE"].Columns.Contains("FORENAME"))
                {
                    tmpUser.ForeName = WSResultDS.Tables["EMPLOYEE"].Rows[0]["FORENAME"].ToString();
                }
                if (WSResultDS.Tables["EMPLOYEE"].Columns.Contains("SURNAME"))
                {
                    tmpUser.SurName = WSResultDS.Tables["EMPLOYEE"].Rows[0]["SURNAME"].ToString();
                }
                if (WSResultDS.Tables["EMPLOYEE"].Columns.Contains("EMAIL"))
                {
                    tmpUser.Email = WSResultDS.Tables["EMPLOYEE"].Rows[0]["EMAIL"].ToString();
                }
                return tmpUser;
            }
            catch (Exception ex)
            {
                // Every failure, including user not found and malformed XML, is logged and
                // collapses to null, so callers must check for null.
                log.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Resolves a service employee id to its authname. A non-OK status, a missing table or
        /// column, or any exception gives an empty string, and nothing is logged.
        /// </summary>
        public string GetUserWSAuthnameById(int WSId)
        {
            try
            {
                XmlNode pomWSResult;
                XmlNode pomWSStatus;
                pomWSResult = service.GetEmployee(WSId, out pomWSStatus);

                if (pomWSStatus == null || pomWSResult == null)
                    throw new Exception("Service timeout");

                XmlNodeReader pom1 = new XmlNodeReader(pomWSStatus);
                XmlNodeReader pom2 = new XmlNodeReader(pomWSResult);

                DataSet pom1Result = new DataSet();
                DataSet pom1Status = new DataSet();
                pom1Result.ReadXml(pom2);
                pom1Status.ReadXml(pom1);

                if (pom1Status.Tables["STATUS"].Rows[0]["CODE"].ToString() != "OK")
                {
                    return string.Empty;
                }
                if (pom1Result.Tables.Contains("EMPLOYEE"))
                {
                    if (pom1Result.Tables["EMPLOYEE"].Columns.Contains("AUTHNAME"))
                    {
                        return pom1Result.Tables["EMPLOYEE"].Rows[0]["AUTHNAME"].ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Loads the SVALUE rows of the BANKER_POSCODE parameter through the cache and returns true
        /// when any row equals positionCode. A null code is matched as empty, and single quotes are
        /// doubled so the code stays a literal in the Select filter; "A'B" becomes SVALUE = 'A''B'.
        /// </summary>
        public static bool IsPositionCodeBanker(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string positionCode)
        {
            cz.belletix.isor.Utils.CacheDb cache = new cz.belletix.isor.Utils.CacheDb("cacheItemBankerPosCode");
            DataSet bankerparam = cache.GetData(userIdentity, cz.belletix.isor.Frame.Db.GetConnection(),
                "SELECT SVALUE FROM RM_RCBPARAM WHERE CODE = 'BANKER_POSCODE'", 20);

            DataRow[] foundRows;
            foundRows = bankerparam.Tables[0].Select("SVALUE = '" + (positionCode ?? string.Empty).Replace("'", "''") + "'");

            return (foundRows.Length > 0);
        }

        /// <summary>
        /// Vyhledá zaměstnance ve webové službě podle authName.
        /// </summary>
        /// <param name="authName">Domena a login oddělené lomítkem. </param>
        /// <returns>DataTable, ktera obsahuje sloupce:
        /// ID (WS id), AUTHNAME, FIRSTNAME, SURNAME, EMAIL, USEDINISOR, DISPLAYNAME.
        /// </returns>
        public DataTable FindEmployee(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string authName)
        {
            // Turns the user's wildcard into the service's: an existing % is doubled, then *
            // becomes %, and the result is lower-cased. "Dom\Nov*" becomes "dom\nov%", and "50%*"
            // becomes "50%%%".
            string tmpAuthNameForSearch = authName.Replace("%", "%%").Replace("*", "%").ToLower();

            // Fixes the seven output columns, with ID typed as Int32 and the rest as strings.
            DataTable outTable = new DataTable();
            DataColumn loop = new DataColumn("ID", Type.GetType("System.Int32"));
            outTable.Columns.Add(loop);
            loop = new DataColumn("FIRSTNAME", Type.GetType("System.String"));
            outTable.Columns.Add(loop);
            loop = new DataColumn("SURNAME", Type.GetType("System.String"));
            outTable.Columns.Add(loop);
            loop = new DataColumn("EMAIL", Type.GetType("System.String"));
            outTable.Columns.Add(loop);
            loop = new DataColumn("AUTHNAME", Type.GetType("System.String"));
            outTable.Columns.Add(loop);
            loop = new DataColumn("USEDINISOR", Type.GetType("System.String"));
            outTable.Columns.Add(loop);
            loop = new DataColumn("DISPLAYNAME", Type.GetType("System.String"));
            outTable.Columns.Add(loop);

            XmlDocument xmlReq = new XmlDocument();
            // The search text is XML-escaped before being placed inside the request element.
            xmlReq.LoadXml("<?xml version=\"1.0\" encoding=\"windows-1250\" ?><employeeSearchMask><authName>" + System.Security.SecurityElement.Escape(tmpAuthNameForSearch.ToLower()) + "</authName></employeeSearchMask>");
            XmlNode wsResult;
            XmlNode wsStatus;
            // Here the status is the return value and the result comes through the out parameter,
            // the reverse of the lookups above.
            wsStatus = service.FindEmployee(xmlReq, out wsResult);

            XmlNodeReader reader = new XmlNodeReader(wsStatus);
            DataSet statusDs = new DataSet();
            statusDs.ReadXml(reader);

            // A non-OK status throws, and this method does not catch it.
            if (statusDs.Tables["STATUS"].Rows[0]["CODE"].ToString() != "OK")
            {
                throw new Exception("WS user not found.");
            }

            // Each child of the result is read as its own DataSet. Children without an EMPLOYEE
            // table are skipped, and rows keep the service's order.
            if (wsResult.HasChildNodes)
            {
                for (int i = 0; i < (wsResult.ChildNodes.Count); i++)
                {
                    XmlNode aNode = wsResult.ChildNodes[i];
                    XmlNodeReader reader1 = new XmlNodeReader(aNode);

                    DataSet employeeDS = new DataSet();
                    employeeDS.ReadXml(reader1);
                    if (employeeDS.Tables.Contains("EMPLOYEE"))
                    {
                        DataRow dr = outTable.NewRow();

                        if (employeeDS.Tables["EMPLOYEE"].Columns.Contains("AUTHNAME"))
                        {
                            dr["AUTHNAME"] = employeeDS.Tables["EMPLOYEE"].Rows[0]["AUTHNAME"].ToString();
                        }

                        if (employeeDS.Tables["EMPLOYEE"].Columns.Contains("ID"))
                        {
                            dr["ID"] = Convert.ToInt32(employeeDS.Tables["EMPLOYEE"].Rows[0]["ID"].ToString());
                            // Each ID found triggers one database lookup, whose answer is stored
                            // as localised yes or no text.
                            dr["USEDINISOR"] = RM.UserDb.IsWSIdUsedInISOR(userIdentity, cz.belletix.isor.Frame.Db.GetConnection(), Convert.ToInt32(dr["ID"])) ?
                                cz.belletix.isor.Utils.Resource.GetString("Str_Yes") : cz.belletix.isor.Utils.Resource.GetString("Str_No");
                        }
                        if (employeeDS.Tables["EMPLOYEE"].Columns.Contains("FORENAME"))
                        {
                            dr["FIRSTNAME"] = employeeDS.Tables["EMPLOYEE"].Rows[0]["FORENAME"].ToString();
                        }
                        if (employeeDS.Tables["EMPLOYEE"].Columns.Contains("SURNAME"))
                        {
                            dr["SURNAME"] = employeeDS.Tables["EMPLOYEE"].Rows[0]["SURNAME"].ToString();
                        }
                        if (employeeDS.Tables["EMPLOYEE"].Columns.Contains("EMAIL"))
                        {
                            dr["EMAIL"] = employeeDS.Tables["EMPLOYEE"].Rows[0]["EMAIL"].ToString();
                        }
                        dr["DISPLAYNAME"] = string.Format("{0} - {1} - {2} {3} ({4})",
                            dr["ID"], dr["AUTHNAME"], dr["SURNAME"], dr["FIRSTNAME"], dr["USEDINISOR"]);

                        outTable.Rows.Add(dr);
                    }
                }
            }
            // Empty when the result node has no children.
            return outTable;
        }

        #endregion
    }
}
