// Stands in for the bank's ESB: an HTTP service answering the TIF calls (see stubs/TIF.Connector) from the ESB_* tables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Npgsql;

namespace EsbStandIn
{
    /// <summary>
    /// POST {prefix}{system}/{name}/{version} with the request XML; the operation is the request's root element.
    /// Answers: 200 + response XML; 200 + TIF-Warning-Code/Desc headers when the system is down (ESB_STATUS);
    /// 500 + TIF-Error-Code/Desc/Fatal headers for a request it cannot serve, with the operation's response XML holding
    /// the error (ERROR_CODE, ERROR_DESC), or the details as text when the request could not be read.
    /// </summary>
    public class EsbServer : IDisposable
    {
        private const string NsOpportunity = "http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1";
        private const string NsUpload = "http://bank.example/services/party/PELNOTEC_UploadApplication/1.0";
        private const string NsAccountPlan = "http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0";
        private const string NsStatus = "http://bank.example/services/technical/TIF_GetStatus/1.0";

        private readonly HttpListener listener = new HttpListener();
        private readonly string prefix;
        private readonly string connectionString;
        private Thread thread;

        public EsbServer(string prefix, string connectionString)
        {
            this.prefix = prefix;
            this.connectionString = connectionString;
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true, Name = "EsbStandIn" };
            thread.Start();
        }

        public void Stop()
        {
            if (listener.IsListening)
            {
                listener.Stop();
                thread.Join(5000);
            }
        }

        public void Dispose()
        {
            Stop();
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            XElement request = null;
            try
            {
                // {system}/{name}/{version} after the prefix path
                string[] path = ctx.Request.Url.AbsolutePath.Substring(new Uri(prefix).AbsolutePath.Length).Split('/');
                using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    request = XDocument.Parse(r.ReadToEnd()).Root;
                }
                using (NpgsqlConnection db = new NpgsqlConnection(connectionString))
                {
                    db.Open();
                    Answer(ctx.Response, db, path[0], request);
                }
            }
            catch (EsbException ex)
            {
                Error(ctx.Response, request, ex.Code, ex.Message, false, ex.Message);
            }
            catch (Exception ex)
            {
                Error(ctx.Response, request, "ESB_ERROR", ex.Message, true, ex.ToString());
            }
        }

        private void Answer(HttpListenerResponse resp, NpgsqlConnection db, string system, XElement request)
        {
            Dictionary<string, object> status = Query(db, "select STATUS_CODE, STATUS_DESC, ERROR_CODE, ERROR_DESC from ESB_STATUS where SYSTEM = @system",
                new Dictionary<string, object> { { "system", system } }).FirstOrDefault();
            if (status == null)
            {
                throw new EsbException("ESB_UNKNOWN_SYSTEM", string.Format("Unknown system '{0}'", system));
            }
            XElement response;
            string operation = request.Name.LocalName;
            if (operation == "comGetStatusRequest")
            {
                response = GetStatus(status);
            }
            else if ((long)status["STATUS_CODE"] != 0)
            {
                // the system is down: a warning without a response
                resp.Headers["TIF-Warning-Code"] = (string)status["ERROR_CODE"];
                resp.Headers["TIF-Warning-Desc"] = Uri.EscapeDataString((string)status["ERROR_DESC"] ?? string.Empty);
                Send(resp, 200, "text/xml", string.Empty);
                return;
            }
            else if (operation == "accountPlanGetDetailedListRequest")
            {
                response = AccountPlanGetDetailedList(db, PartyId(request, NsAccountPlan));
            }
            else if (operation == "getOpportunityListSearchRequest")
            {
                XNamespace ns = NsOpportunity;
                XElement criteria = request.Element(ns + "SearchCriteria");
                response = GetOpportunityListSearch(db, PartyId(request, NsOpportunity),
                    (string)criteria.Element(ns + "RBType"), (string)criteria.Element(ns + "RBProductCategoryNumber"));
            }
            else if (operation == "uploadApplicationRequest")
            {
                XNamespace ns = NsUpload;
                XElement application = request.Descendants(ns + "Application").FirstOrDefault();
                response = UploadApplication(db, PartyId(request, NsUpload), (string)application?.Element(ns + "RBOpportunityID"), (string)application?.Element(ns + "Name"));
            }
            else
            {
                throw new EsbException("ESB_UNKNOWN_OPERATION", string.Format("Operation '{0}' is not served", operation));
            }
            Send(resp, 200, "text/xml", new XDeclaration("1.0", "utf-8", null) + Environment.NewLine + response);
        }

        #region Operations

        private XElement GetStatus(Dictionary<string, object> status)
        {
            XNamespace ns = NsStatus;
            long code = (long)status["STATUS_CODE"];
            return new XElement(ns + "comGetStatusResponse",
                new XElement(ns + "STATUS_CODE", code),
                new XElement(ns + "STATUS_DESC", status["STATUS_DESC"]),
                new XElement(ns + "RESULT_CODE", code == 0 ? "OK" : "ERROR"),
                code == 0 ? null : new XElement(ns + "ERROR_CODE", status["ERROR_CODE"]),
                code == 0 ? null : new XElement(ns + "ERROR_DESC", status["ERROR_DESC"]));
        }

        private XElement AccountPlanGetDetailedList(NpgsqlConnection db, long partyId)
        {
            XNamespace ns = NsAccountPlan;
            Dictionary<string, object> party = new Dictionary<string, object> { { "party", partyId } };
            // volumes of all limits and of the bank's own; returns of the accounts' income on the own limits' capital and RWA, in %
            List<Dictionary<string, object>> potential = Query(db,
                @"select l.TOTAL, l.OWNTOTAL, round(100 * a.INCOME / nullif(l.CAPITAL, 0), 2) as ROSCC, round(100 * a.INCOME / nullif(l.RWA, 0), 2) as RORWA
                  from (select sum(LIMITAMOUNT) as TOTAL, coalesce(sum(case when OWNBANK = 'Y' then LIMITAMOUNT end), 0) as OWNTOTAL,
                               sum(case when OWNBANK = 'Y' then CAPITAL end) as CAPITAL, sum(case when OWNBANK = 'Y' then RWA end) as RWA
                        from ESB_LIMIT where PARTYID = @party) l,
                       (select coalesce(sum(INCOME), 0) as INCOME, count(*) as CNT from ESB_ACCOUNT where PARTYID = @party) a
                  where l.TOTAL is not null or a.CNT > 0", party);
            List<Dictionary<string, object>> usage = Query(db,
                @"select PRODUCTCATEGORYNUMBER, PRODUCTNAME, sum(BALANCE) as VOLUME, count(*)::int as CNT from ESB_ACCOUNT
                  where PARTYID = @party group by PRODUCTCATEGORYNUMBER, PRODUCTNAME order by PRODUCTCATEGORYNUMBER, PRODUCTNAME", party);
            return new XElement(ns + "accountPlanGetDetailedListResponse",
                new XElement(ns + "response",
                    new XElement(ns + "Customer",
                        new XElement(ns + "ListOfRBAPClientPotencial", potential.Select(p => new XElement(ns + "RBAPClientPotencial",
                            Optional(ns + "TotalCreditVolume", p["TOTAL"]),
                            new XElement(ns + "TORTELIXCreditVolume", p["OWNTOTAL"]),
                            new XElement(ns + "ActualROSCC", p["ROSCC"] ?? 0m),
                            Optional(ns + "ActualRORWA", p["RORWA"])))),
                        new XElement(ns + "ListOfRBAPProductUsage", usage.Select(u => new XElement(ns + "RBAPProductUsage",
                            new XElement(ns + "RBProductCategoryNumber", u["PRODUCTCATEGORYNUMBER"]),
                            new XElement(ns + "Name", u["PRODUCTNAME"]),
                            new XElement(ns + "Volume", u["VOLUME"]),
                            new XElement(ns + "NumberOfAccounts", u["CNT"])))))));
        }

        private XElement GetOpportunityListSearch(NpgsqlConnection db, long partyId, string type, string productCategory)
        {
            XNamespace ns = NsOpportunity;
            List<Dictionary<string, object>> rows = Query(db,
                @"select RBOPPORTUNITYID, NAME from ESB_OPPORTUNITY where PARTYID = @party
                  and (@type::varchar is null or RBTYPE = @type) and (@category::varchar is null or RBPRODUCTCATEGORYNUMBER = @category)
                  order by RBOPPORTUNITYID",
                new Dictionary<string, object> { { "party", partyId }, { "type", NullIfEmpty(type) }, { "category", NullIfEmpty(productCategory) } });
            return new XElement(ns + "getOpportunityListSearchResponse",
                new XElement(ns + "response",
                    new XElement(ns + "Customer",
                        new XElement(ns + "ListOfOpportunity", rows.Select(r => new XElement(ns + "Opportunity",
                            new XElement(ns + "RBOpportunityID", r["RBOPPORTUNITYID"]),
                            new XElement(ns + "Name", r["NAME"])))))));
        }

        private XElement UploadApplication(NpgsqlConnection db, long partyId, string opportunityId, string name)
        {
            XNamespace ns = NsUpload;
            Dictionary<string, object> pars = new Dictionary<string, object> { { "party", partyId }, { "opportunity", NullIfEmpty(opportunityId) }, { "name", name } };
            if (pars["opportunity"] != null && Query(db, "select 1 from ESB_OPPORTUNITY where RBOPPORTUNITYID = @opportunity and PARTYID = @party", pars).Count == 0)
            {
                throw new EsbException("ESB_BAD_REQUEST", string.Format("Opportunity '{0}' of party {1} not found", opportunityId, partyId));
            }
            object id = Query(db, "insert into ESB_APPLICATION (PARTYID, RBOPPORTUNITYID, NAME) values (@party, @opportunity, @name) returning RBAPPLICATIONID", pars)[0]["RBAPPLICATIONID"];
            return new XElement(ns + "uploadApplicationResponse",
                new XElement(ns + "response",
                    new XElement(ns + "Customer",
                        new XElement(ns + "ApplicationContainer",
                            new XElement(ns + "Application",
                                new XElement(ns + "RBApplicationID", id))))));
        }

        #endregion

        #region Helpers

        private static long PartyId(XElement request, XNamespace ns)
        {
            long id;
            string value = (string)request.Descendants(ns + "PartyID").FirstOrDefault();
            if (!long.TryParse(value, out id))
            {
                throw new EsbException("ESB_BAD_REQUEST", string.Format("PartyID '{0}' is not a party number", value));
            }
            return id;
        }

        private static string NullIfEmpty(string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }

        private static XElement Optional(XName name, object value)
        {
            return value == null ? null : new XElement(name, value);
        }

        private static List<Dictionary<string, object>> Query(NpgsqlConnection db, string sql, Dictionary<string, object> parameters)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, db))
            {
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                }
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        private static void Send(HttpListenerResponse resp, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            resp.StatusCode = status;
            resp.ContentType = contentType + "; charset=utf-8";
            resp.ContentLength64 = bytes.Length;
            resp.OutputStream.Write(bytes, 0, bytes.Length);
            resp.OutputStream.Close();
        }

        // The body is the operation's response ({ns}xyzResponse for {ns}xyzRequest) holding the error, as the callers read it.
        private static void Error(HttpListenerResponse resp, XElement request, string code, string desc, bool fatal, string details)
        {
            resp.Headers["TIF-Error-Code"] = code;
            resp.Headers["TIF-Error-Desc"] = Uri.EscapeDataString(desc ?? string.Empty);
            resp.Headers["TIF-Error-Fatal"] = fatal ? "true" : "false";
            if (request == null)
            {
                Send(resp, 500, "text/plain", details);
                return;
            }
            XNamespace ns = request.Name.Namespace;
            XElement response = new XElement(ns + Regex.Replace(request.Name.LocalName, "Request$", "Response"),
                new XElement(ns + "ERROR_CODE", code),
                new XElement(ns + "ERROR_DESC", desc));
            Send(resp, 500, "text/xml", new XDeclaration("1.0", "utf-8", null) + Environment.NewLine + response);
        }

        #endregion

        private class EsbException : Exception
        {
            public string Code { get; private set; }

            public EsbException(string code, string message) : base(message)
            {
                Code = code;
            }
        }
    }
}
