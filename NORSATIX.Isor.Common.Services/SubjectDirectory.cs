/*
 * Connects local partner records with a remote subject directory SOAP service. Each public call
 * builds a fresh client through GetSubjectDirectoryService, checks the returned Status, and turns
 * Subject objects into Partner objects. The full transform goes through GetMappedPartner. That
 * method finds the local partner mapped to the subject id, or else, inside a database transaction,
 * maps an unmapped local partner with the same identification number or creates a new one, and
 * then registers the mapping with the service. Reads, searches and relation lookups can therefore
 * write partner rows as a side effect. Synchronization saves transformed partners locally, one at
 * a time or in a batch keyed on the last recorded synchronization time, and the fusion helpers
 * follow successor links to the active partner.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web;
using Microsoft.Web.Services3.Security.Tokens;
using NORSATIX.Isor.Common.Services.SubjectDirectoryService;
using RM;
using System.Xml;
using System.Data;
using log4net;
using NORSATIX.Isor.Common.Services.Code;
using NORSATIX.Isor.Common.Services.Extensions;
using cz.belletix.db;
using Utils;
using NORSATIX.Isor.Common.Utils.Interfaces;

namespace NORSATIX.Isor.Common.Services
{
    public class SubjectDirectory
    {
        /// <summary>
        /// Logger shared by every method here, named after the declaring class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Members other than SubjectDirectory are sent to the service as the Source string through
        /// ToString, so renaming a member changes what the service receives; SubjectDirectory
        /// leaves Source unset.
        /// </summary>
        public enum ExternalSource
        {
            SubjectDirectory,
            ESSK,
            IK,
            SIEBEL
        }

        /// <summary>
        /// SearchMask.Attribute is a plain string that SearchPartners passes through unchanged as
        /// the service mask Code, except for the single-mask IC/RC rewrite done there.
        /// </summary>
        public enum MaskAttribute
        {
            IC,
            RC,
            Tradename,
            SurnameForename,
            SWIFT,
            SIEBEL,
            BirthDate
        }

        /// <summary>
        /// A caller-side search criterion; SearchPartners copies each one into a service
        /// SearchMask, with Attribute becoming Code and Value staying Value.
        /// </summary>
        public struct SearchMask
        {
            public string Attribute;
            public string Value;
        }

        /// <summary>
        /// Loads the subject mapped to a local partner id and converts it with the full transform,
        /// which can itself map or create partner rows. Any failure is logged and answered with
        /// GetIsorLocalPartnerInfo, built from local data only. That covers a non-success status, a
        /// missing subject and an error in the transform. Callers therefore get a partner without
        /// directory fields instead of an exception; only an error from that local read escapes.
        /// </summary>
        public static Partner GetPartnerByIdPartner(DBLib db, long idPartner, string userName)
        {
            try
            {
                log.DebugFormat(">> GetPartnerByIdPartner({0}, {1})", idPartner, userName);

                Subject subject;
                SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
                // The local partner id, as text, is the local code under which the service keys
                // the subject.
                Status status = service.GetLocalSubject(idPartner.ToString(), out subject);

                if (status.Code != StatusCode.SUCCESS)
                {
                    log.ErrorFormat("ERROR GetPartnerByIdPartner({0}, {1}) {2}", idPartner, userName, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }

                // A successful status can still come with no subject, so the null case is checked
                // separately and also ends in the local fallback.
                if (subject == null)
                {
                    log.ErrorFormat("ERROR GetPartnerByIdPartner({0}, {1}) Subject not found in SubjectDirectory by LocalCode", idPartner, userName);
                    throw new Exception("Subject not found in SubjectDirectory by LocalCode " + idPartner);
                }

                Partner result = TransformSubjectToPartner(db, subject, userName);

                log.DebugFormat("< GetPartnerByIdPartner({0}, {1}) {2}", idPartner, userName, result.Name);
                return result;
            }
            catch(Exception ex)
            {
                log.ErrorFormat("GetPartnerByIdPartner({0}) Exception: {1}", idPartner, ex);
                //ma znamenat, ze existuju klienti, ktery nejsou v SD naimportovan
               return GetIsorLocalPartnerInfo(db, idPartner);
            }
        }

        /// <summary>
        /// Provede fusi folderu pokud je klient z vlastní interní kody obsolete
        /// </summary>
        /// <param name="db">datoveb spojeni</param>
        /// <param name="idFolder">folder</param>
        /// <param name="idPartner">vlastní kod klient</param>
        /// <param name="user">jméno uživatele iniciujícího tuto operaci</param>
        /// <returns>true pokud doslo k fuzi</returns>
        public static bool CheckPartnerFusionFolder(DBLib db, long idFolder, long idPartner, string user)
        {
            // Decides solely on the partner's IsPartnerObsolete flag: a partner that is not
            // obsolete leaves the folder untouched and returns false. The partner may come from
            // the local fallback when the directory lookup fails.
            Partner p = GetPartnerByIdPartner(db, idPartner, user);

            if (!p.IsPartnerObsolete) return false;

            try
            {
                // Zpracování fůze klienta
                ParameterCollection prms = new ParameterCollection(db);

                prms.AddLong("aIdFolder", idFolder);
                prms.AddLong("aIdPredecessor", p.IdPartner);
                // The procedure receives the end of the successor chain, not just the direct
                // successor. For a chain 5 to 7 to 9 where only 9 is not obsolete, aIdSuccessor is
                // 9.
                prms.AddLong("aIdSuccessor", GetFirstActiveSuccessor(db, p, user));
                prms.AddString("aUser", user);
                // aNow is the local server time at the moment of the call.
                prms.AddDateTime("aNow", DateTime.Now);
                db.ExecuteProcedure("RM_PartnerFusion_pkg.FusionPartnerFolder", prms);

                return true;
            }
            catch (Exception exc)
            {
                // The failure is logged with the partner id and rethrown unchanged, so the caller
                // decides what happens to any database work already done on the connection.
                log.ErrorFormat("CheckPartnerFusionFolder() failed. Partner ID: {0}, exception: {1}", idPartner, exc);
                throw;
            }
        }

        /// <summary>
        /// provede zavolání metody GetPartnerByIdPartner do té doby, dokud nebude nalezen partner, který není zaniklý. Ten pak vrátí.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="partner">partner pro který hledám posledního successora</param>
        /// <param name="user"></param>
        /// <returns>vrací idPartner nejmladšího Sucessora</returns>
        public static long GetFirstActiveSuccessor(DBLib db, Partner partner, string user)
        {
            // Walks the IdPartnerSuccessor links one partner at a time, loading each through
            // GetPartnerByIdPartner (one service call per step, with its local fallback), and
            // stops at the first partner not flagged obsolete. Example: 5 obsolete with successor
            // 7, 7 obsolete with successor 9, and 9 not obsolete gives 9.
            if (partner.IsPartnerObsolete)
            {
                // predpokladaji, se vsechny zanikle mam navazujiciho
                // tzn asi neni aktulzovane, nebo neni na SD
                Partner successorPartner = GetPartnerByIdPartner(db, partner.IdPartnerSuccessor, user);
                return GetFirstActiveSuccessor(db, successorPartner, user);
            }
            else
            {
                return partner.IdPartner;
            }

        }

        /// <summary>
        /// Fetches a subject by an identifier from the given source and converts it with
        /// TransformSubjectToPartnerLite, which needs no database. Unlike GetPartnerByExternalId,
        /// it never maps or creates local partners, and the result carries no local IdPartner.
        /// Errors are logged and rethrown unchanged.
        /// </summary>
        public static Partner GetPartner(string identifier, ExternalSource source)
        {
            try
            {
                log.DebugFormat(">> GetSubject({0})", identifier);

                Subject subject;
                SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
                SubjectIdentifier ident = new SubjectIdentifier
                {
                    Value = identifier
                };

                // For ExternalSource.SubjectDirectory the identifier is sent with no Source. Any
                // other member is sent by its name; for example, ExternalSource.IK becomes "IK".
                if (source != ExternalSource.SubjectDirectory)
                {
                    ident.Source = source.ToString();
                }

                Status status = service.GetSubject(ident, out subject);

                if (status.Code != StatusCode.SUCCESS)
                {
                    log.ErrorFormat("ERROR GetSubject({0}) {1}", identifier, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }

                if (subject == null)
                {
                    log.ErrorFormat("ERROR GetSubject({0}) Subject not found in SubjectDirectory by LocalCode", identifier);
                    throw new Exception("Subject not found in SubjectDirectory by IdSubject " + identifier);
                }

                Partner result = TransformSubjectToPartnerLite(subject);

                log.DebugFormat("< GetSubject({0}) {1}/{2}", identifier, result.DisplayName, result.DisplayIdent);

                return result;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetSubject({0}) ERROR: {1}", identifier, ex);
                throw;
            }
        }

        /// <summary>
        /// Same lookup as GetPartner, but with the full transform. The partner therefore gets a
        /// local IdPartner through GetMappedPartner, which may map or create a local partner. Every
        /// failure is rethrown wrapped in an exception that names the identifier and the source and
        /// keeps the original as inner exception.
        /// </summary>
        public static Partner GetPartnerByExternalId(DBLib db, string identifier, ExternalSource source, string userName)
        {
            try
            {
                log.DebugFormat(">> GetPartnerByExternalId({0}, {1}, {2})", identifier, source, userName);

                Subject subject;
                SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
                SubjectIdentifier ident = new SubjectIdentifier
                {
                    Value = identifier
                };

                if (source != ExternalSource.SubjectDirectory)
                {
                    ident.Source = source.ToString();
                }

                Status status = service.GetSubject(ident, out subject);

                if (status.Code != StatusCode.SUCCESS)
                {
                    log.ErrorFormat("ERROR GetPartnerByExternalId({0}, {1}, {2}) Subject se nepodařilo v SubjectDirectory nalézt: {3}", identifier, source, userName, status.Message[0].Value);
                    throw new Exception(string.Concat("Subject(",identifier,"/",source,") se nepodařilo v SubjectDirectory nalézt: ", status.Message[0].Value));
                }

                Partner result = TransformSubjectToPartner(db, subject, userName);

                log.DebugFormat("< GetPartnerByExternalId({0}, {1}, {2}) {3}", identifier, source,userName, result.Name);

                return result;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetPartnerByExternalId({0}, {1}) ERROR: {2}", identifier, source, ex);
                throw new Exception(string.Concat("Nepodařilo se v SubjectDirectory nalézt partnera podle externího id ", identifier, "; Source ", source), ex);
            }
        }

        /// <summary>
        /// Runs one service search with all masks combined and converts every returned subject with
        /// the full transform, so each hit is mapped to a local partner and may create one. FATAL
        /// and ERROR statuses throw. WARNING still returns the subjects and passes the first
        /// message out through warning, and any other status leaves warning empty. All failures are
        /// rethrown wrapped, including a single subject's transform error, which discards the whole
        /// result.
        /// </summary>
        public static List<Partner> SearchPartners(DBLib db, SearchMask[] searchMasks, int maxCount, out string warning, string userName)
        {
            try
            {
                log.DebugFormat(">> SearchPartners({0}, {1}, {2})", searchMasks.Length, maxCount, userName);
                warning = string.Empty;

                // A lone IC or RC mask is widened to the combined ICRC code. The array element is
                // changed in place, so the caller's array shows ICRC afterwards; with two or more
                // masks nothing is rewritten.
                if (searchMasks.Length == 1)
                {
                    if (searchMasks[0].Attribute == "IC" || searchMasks[0].Attribute == "RC")
                    {
                        searchMasks[0].Attribute = "ICRC";
                    }
                }

                SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();

                List<SubjectDirectoryService.SearchMask> masks = new List<SubjectDirectoryService.SearchMask>();

                foreach (var mask in searchMasks)
                {
                    SubjectDirectoryService.SearchMask cmask = new SubjectDirectoryService.SearchMask
                                                                   {
                                                                       Code = mask.Attribute,
                                                                       Value = mask.Value
                                                                   };

                    log.DebugFormat("   SearchPartnersMask({0}/{1})", cmask.Code, cmask.Value);

                    masks.Add(cmask);
                }

                Subject[] subjects;
                Status status = service.SearchSubject(masks.ToArray(), maxCount, out subjects);

                if (status.Code == StatusCode.FATAL || status.Code == StatusCode.ERROR)
                {
                    log.ErrorFormat("ERROR SearchPartners({0}, {1}, {2}) : {3}", searchMasks.Length, maxCount, userName, status.Message[0].Value);
                    throw new Exception("Vyhledávání Subjektů v SubjectDirectory skončilo chybou: " + status.Message[0].Value);
                }

                if (status.Code == StatusCode.WARNING)
                {
                    warning = status.Message[0].Value;

                    // MAXCOUNT_EXCEEDED gets a hint appended that asks the user to narrow the
                    // criteria; other warning codes pass through unchanged.
                    if (status.Message[0].Code == "MAXCOUNT_EXCEEDED")
                    {
                        warning = warning + " Upravte kriteria pro vyhledávání.";
                    }
                }

                // ToList runs every transform here, inside the try, so a transform error is
                // wrapped like any other search failure.
                var result = subjects.Select(s => TransformSubjectToPartner(db,s, userName)).ToList();

                log.DebugFormat("< SearchPartners({0}, {1}, {2}) returns {3}", searchMasks.Length, maxCount, userName, result.Count);

                return result;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("ERROR SearchPartners({0}, {1}, {2}) : {3}", searchMasks.Length, maxCount, userName, ex);
                throw new Exception("Nepodařilo se v SubjectDirectory vyhledat partnery", ex);
            }
        }

        /// <summary>
        /// Vrací, zda má klient uloženo přijetí fúze
        /// </summary>
        /// <param name="db">datove spojeni</param>
        /// <param name="idPartner">ID klienta</param>
        public static bool IsPartnerObsolete(DBLib db, long idPartner)
        {
            // Any stored fusion acceptance time, whatever its value, counts as obsolete; only a
            // null result means the partner is current.
            return IsrPartner.GetPartnerFusionAcceptedAt(db, idPartner) != null;
        }

        /// <summary>
        /// Vrací subject z DB SD s předaným integračním kódem
        /// </summary>
        /// <param name="localCode">Kód Subjectu v systému, pro který je aplikace žádající o subject volána</param>
        public static Subject GetLocalSubject(string localCode)
        {
            // Unlike GetPartnerByIdPartner, there is no local fallback here: a non-success status
            // or a null subject both throw. Callers such as the synchronization methods therefore
            // stop on a missing subject.
            Subject subject;
            SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
            Status status = service.GetLocalSubject(localCode, out subject);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetLocalSubject() failed. Status: {0} {1}, LocalCode: {2}",
                                status.Code, status.Message[0].Value, localCode);
                throw new Exception(status.Message[0].Value);
            }

            if (subject == null)
            {
                string message = "Subject not found in SubjectDirectory by LocalCode " + localCode;

                log.Error(message);
                throw new Exception(message);
            }

            return subject;
        }

        /// <summary>
        /// Builds a table of people related to the partner's subject, with six text columns. If the
        /// subject's LegalForm type is FO, the first row is the subject itself with an empty
        /// relation type. Then comes one row per related private subject that is not DECEASED or
        /// NONACTIVE, whatever the relation type. All data comes from the service; no local partner
        /// lookups are made.
        /// </summary>
        public static System.Data.DataTable GetEntitledPersons(object idPartner)
        {
            Subject subject = GetLocalSubject(idPartner.ToString());
            MasterSubjectRelation[] relations;
            // Relations are keyed by the directory's own subject id, so the local code is first
            // resolved to the subject.
            SubjectIdentifier subjectId = new SubjectIdentifier() { Value = subject.Id.ToString() };
            SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
            Status status = service.GetSubjectRelations(subjectId, out relations);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetEntitledPersons() failed. Status: {0} {1}, Partner ID: {2}",
                              status.Code, status.Message[0].Value, idPartner);
                throw new Exception(status.Message[0].Value);
            }

            DataTable dtPersons = new DataTable();
            dtPersons.Columns.Add("IDSBL");
            dtPersons.Columns.Add("NAME");
            dtPersons.Columns.Add("RC");
            dtPersons.Columns.Add("IC");
            dtPersons.Columns.Add("SWIFT");
            dtPersons.Columns.Add("RELATIONTYPE");

            // FO company subject needs to be added
            if (subject.GetPartnerType("LegalForm") == "FO")
            {
                dtPersons.Rows.Add(subject.GetString("SubjectIdentifier.SIEBEL"), subject.Name, subject.GetString("RC"), subject.GetString("IC"), subject.GetString("SWIFT"), "");
            }

            foreach (MasterSubjectRelation relation in relations)
            {
                string status2 = relation.MasterSubject.Status.ToUpper();
                // Status and party type are upper-cased before the comparison, so values such as
                // "Deceased" or "private" also match.
                if (status2 != "DECEASED" && status2 != "NONACTIVE")
                {
                    if (relation.MasterSubject.PartyType.ToUpper() == "PRIVATE")
                    {
                        dtPersons.Rows.Add(relation.MasterSubject.Code, relation.MasterSubject.Name,
                                           relation.MasterSubject.PersonalIdentificationCode,
                                           relation.MasterSubject.CompanyIdentificationCode,
                                           relation.MasterSubject.BankIdentificationCode,
                                           relation.RelationType);
                    }
                }
            }

            return dtPersons;
        }

        /// <summary>
        /// Narrower variant that returns display-ready rows with a local partner id. Only active
        /// private subjects in a TREAREP relation are listed. Each one costs a lookup of its code
        /// under the SIEBEL source through GetPartnerByExternalId, which can map or create a local
        /// partner. Any failing lookup ends the whole call with an exception.
        /// </summary>
        public static System.Data.DataTable GetEntitledPersons(DBLib db, object idPartner, string userName)
        {
            Subject subject = GetLocalSubject(idPartner.ToString());
            MasterSubjectRelation[] relations;
            SubjectIdentifier subjectId = new SubjectIdentifier() { Value = subject.Id.ToString() };
            SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
            Status status = service.GetSubjectRelations(subjectId, out relations);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetEntitledPersons() failed. Status: {0} {1}, Partner ID: {2}",
                                status.Code, status.Message[0].Value, idPartner);
                throw new Exception(status.Message[0].Value);
            }

            DataTable dtPersons = new DataTable();
            dtPersons.Columns.Add("IDSBL");
            dtPersons.Columns.Add("DISPLAYNAME");
            dtPersons.Columns.Add("DISPLAYIDENT");
            dtPersons.Columns.Add("IDPARTNER");

            // FO company subject needs to be added
            if (subject.GetPartnerType("LegalForm") == "FO")
            {
                // The ident column prefers IC and falls back to RC when IC is null or empty.
                // IDPARTNER here is the id the caller passed in, not a mapped one.
                dtPersons.Rows.Add(subject.GetString("SubjectIdentifier.SIEBEL"), subject.Name, string.IsNullOrEmpty(subject.GetString("IC")) ? subject.GetString("RC") : subject.GetString("IC"), idPartner);
            }

            foreach (MasterSubjectRelation relation in relations)
            { /*Vyfiltrovat trvale nebo docasne neaktivni partnery z disponentu*/
                string status2 = relation.MasterSubject.Status.ToUpper();
                if (status2 != "DECEASED" && status2 != "NONACTIVE")
                {
                    if (relation.MasterSubject.PartyType.ToUpper() == "PRIVATE" && relation.RelationType.ToUpper() == "TREAREP")
                    {
                        dtPersons.Rows.Add(relation.MasterSubject.Code, relation.MasterSubject.Name,
                                           string.IsNullOrEmpty(relation.MasterSubject.CompanyIdentificationCode) ? relation.MasterSubject.PersonalIdentificationCode : relation.MasterSubject.CompanyIdentificationCode,
                                           GetPartnerByExternalId(db, relation.MasterSubject.Code, ExternalSource.SIEBEL, userName).IdPartner);
                    }
                }
            }
            return dtPersons;
        }

        /// <summary>
        /// Lists the direct predecessors returned by the service. For each one, the subject id is
        /// mapped to a local partner, possibly creating it, and the partner is loaded again to copy
        /// its obsolete and successor flags. Every entry therefore costs at least one more service
        /// call.
        /// </summary>
        public static List<PartnerInfo> GetPartnerPredecessors(DBLib db, object idPartner, string userName)
        {
            SubjectInfo[] subjects;
            SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
            Status status = service.GetLocalSubjectDirectPredecessor(idPartner.ToString(), out subjects);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetPartnerPredecessors() failed. Status: {0} {1}, Partner ID: {2}", status.Code, status.Message[0].Value, idPartner);
                throw new Exception(status.Message[0].Value);
            }

            List<PartnerInfo> result = new List<PartnerInfo>();

            foreach (SubjectInfo subject in subjects)
            {
                var info = new PartnerInfo();

                long idpar = GetMappedPartner(db, subject.Id, userName);
                Partner partner = GetPartnerByIdPartner(db, idpar, userName);

                info.IdSubject = subject.Id;
                info.IdPartner = idpar;
                info.DisplayName = subject.MasterSubject.Name;
                info.IdentNumber = subject.MasterSubject.CompanyIdentificationCode;
                info.IdentificationNumber = subject.MasterSubject.PersonalIdentificationCode;
                info.IsPartnerObsolete = partner.IsPartnerObsolete;
                info.HasPartnerSuccesor = partner.HasPartnerSuccesor;

                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// Returns the partner itself followed by all its predecessors, found transitively, as a
        /// comma-separated string without spaces. Example: partner 10, whose direct predecessor 7
        /// has predecessor 5, gives "10,7,5".
        /// </summary>
        public static string GetPartnerAllPredecessorsString(DBLib db, long idPartner, string userName)
        {
            List<long> predIds = GetPartnerPredecessorsIds(db, idPartner, userName);
            return string.Join(",", predIds.Select(i => i.ToString()).ToArray());            
        }

        /// <summary>
        /// Returns a list, not a string: the transitive predecessor ids (including idPartner),
        /// followed by the ids from GetPartnerSuccessors. Union removes duplicates and keeps the
        /// order of first appearance, so idPartner stays first.
        /// </summary>
        public static List<long> GetPartnerAllPredecessorsAndSuccessorsString(DBLib db, long idPartner, string userName)
        {
            List<long> predIds = GetPartnerPredecessorsIds(db, idPartner, userName);

            List<long> succIds = GetPartnerSuccessors(db, idPartner, userName).Select(s => s.IdPartner).ToList();

            return predIds.Union(succIds).ToList();
        }

        /// <summary>
        /// Same per-entry cost as GetPartnerPredecessors, with one mapping and one partner load per
        /// subject, but it uses the service's successor query.
        /// </summary>
        public static List<PartnerInfo> GetPartnerSuccessors(DBLib db, object idPartner, string userName)
        {
            SubjectInfo[] subjects;
            SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
            Status status = service.GetLocalSubjectSuccessor(idPartner.ToString(), out subjects);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetPartnerSuccessors() failed. Status: {0} {1}, Partner ID: {2}",
                              status.Code, status.Message[0].Value, idPartner);
                throw new Exception(status.Message[0].Value);
            }

            List<PartnerInfo> result = new List<PartnerInfo>();

            foreach (SubjectInfo subject in subjects)
            {
                var info = new PartnerInfo();

                long idpar = GetMappedPartner(db, subject.Id, userName);
                Partner partner = GetPartnerByIdPartner(db, idpar, userName);

                info.IdSubject = subject.Id;
                info.IdPartner = idpar;
                info.DisplayName = subject.MasterSubject.Name;
                info.IdentNumber = subject.MasterSubject.CompanyIdentificationCode;
                info.IdentificationNumber = subject.MasterSubject.PersonalIdentificationCode;
                info.IsPartnerObsolete = partner.IsPartnerObsolete;
                info.HasPartnerSuccesor = partner.HasPartnerSuccesor;

                result.Add(info);
            }

            return result;
        }

        public static void SavePartnerFusionAccpeted(DBLib db, long idPartner, string user)
        {
            IsrPartner.SavePartnerFusionAccepted(db, idPartner, user);
        }

        /// <summary>
        /// Fills PARTNER, HASPARTNERSUCCESOR and ISPARTNEROBSOLETE in every row from local partner
        /// data keyed by IDPARTNER, so the table must already have these columns. A row whose id
        /// does not convert or whose lookup fails is logged, left unchanged, and processing goes
        /// on. The same table instance is changed and returned.
        /// </summary>
        public static DataTable FillPartnerFusionInfo(DBLib db, DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                // Starts at 0, so the log shows 0 when the conversion itself is what failed.
                long idPartner = 0;

                try
                {
                    idPartner = Convert.ToInt64(row["IDPARTNER"]);
                    DataRow localPartner = IsrPartner.GetPartnerInfo(db, idPartner);

                    row["PARTNER"] = localPartner["NAME"];
                    row["HASPARTNERSUCCESOR"] = localPartner["HASPARTNERSUCCESOR"];
                    row["ISPARTNEROBSOLETE"] = localPartner["ISPARTNEROBSOLETE"];
                }
                catch (Exception exc)
                {
                    log.ErrorFormat("FillPartnerFusionInfo() failed. Partner ID: {0}, Exception: {1}", idPartner, exc);
                }
            }

            return dt;
        }

        /// <summary>
        /// Synchronizes every subject that the service reports as updated since the newest SD
        /// timestamp among locally batch-updated partners. The query falls back to a fixed date
        /// when no such row exists and formats the result to second precision. The text is parsed
        /// back with the cs-CZ culture to match its day.month.year layout. Returns the number of
        /// partners actually saved.
        /// </summary>
        public static long BatchSynchronizePartnersWithSD(DBLib db)
        {
            string maxSdTimestamp = db.GetResult(
                "SELECT TO_CHAR(NVL(MAX(last_update_sd),TO_DATE('01.01.2000','dd.mm.rrrr')),'dd.mm.rrrr hh24:mi:ss') FROM rm_partner WHERE NVL(is_batch_update_sd,0) = 1",
                null);

            IFormatProvider enCZFormat = new CultureInfo("cs-CZ", true);
            DateTime dtSince = DateTime.Parse(maxSdTimestamp, enCZFormat, DateTimeStyles.AssumeLocal);

            // gets local subjects updated since the last SD synchronization
            string[] subjectIDs = GetUpdatedLocalSubjects(dtSince.AddSeconds(1));

            IUserIdentity batchUser = new BatchUserIdentity();

            // Count with a predicate runs the synchronization for every id, in order, and counts
            // only the calls that return true. Subjects whose local copy is not older are skipped
            // inside SynchronizePartnerWithSD. An exception for one id, such as a missing subject,
            // stops the loop, and the remaining ids are not processed.
            return subjectIDs.Count(p => SynchronizePartnerWithSD(db, Convert.ToInt64(p), batchUser, true));
        }

        /// <summary>
        /// The service returns local codes as strings; BatchSynchronizePartnersWithSD converts each
        /// one to a partner id with Convert.ToInt64.
        /// </summary>
        public static string[] GetUpdatedLocalSubjects(DateTime since)
        {
            string[] subjectIds;
            SubjectDirectoryService.SubjectDirectoryService dictionaryService = GetSubjectDirectoryService();
            Status status = dictionaryService.GetUpdatedLocalSubjects(since, out subjectIds);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetUpdatedLocalSubjects() failed. Status: {0} {1}",
                                status.Code, status.Message[0].Value);
                throw new Exception(status.Message[0].Value);
            }
            return subjectIds;
        }

        /// <summary>
        /// Loads the subject for the partner and throws if it is missing. In batch mode the save
        /// happens only when IsLocalPartnerObsolete finds the local copy older; a non-batch call
        /// always saves.
        /// </summary>
        public static bool SynchronizePartnerWithSD(DBLib db, long idPartner, IUserIdentity user, bool isBatchUpdate)
        {
            Subject subject = GetLocalSubject(idPartner.ToString());

            if (isBatchUpdate && !IsLocalPartnerObsolete(db, idPartner, subject))
            {
                return false;
            }

            return SynchronizePartnerWithSD(db, idPartner, subject, user, isBatchUpdate);
        }

        /// <summary>
        /// Reports whether the partner's subject has more than one currently valid
        /// SubjectIdentifier.TS attribute, with the code compared case-insensitively. An attribute
        /// counts as valid when its value is not null, ValidFrom is before now, and ValidTo is
        /// either DateTime.MinValue (open-ended) or after now. Example: three TS attributes, one
        /// already expired, give a count of 2 and true. Any error, including a missing subject, is
        /// logged and reported as false.
        /// </summary>
        public static bool CheckPartnerDuplicityTS(long idPartner)
        {
            try
            {
                Subject subject = GetLocalSubject(idPartner.ToString());

                // Now is taken once, so every attribute is judged against the same instant.
                DateTime now = DateTime.Now;

                var tss = subject.Attribute.Where(
                    t => string.Equals(t.Code, "SubjectIdentifier.TS", StringComparison.CurrentCultureIgnoreCase)).ToList();

                // Zero or one TS attribute can never be a duplicate, so validity is only checked
                // when there are at least two.
                if (tss.Count <= 1)
                {
                    log.DebugFormat("CheckPartnerDuplicityTS({0}) OK", idPartner);
                    return false;
                }

                int count = 0;

                foreach (SubjectAttribute ts in tss)
                {
                    if (ts.Value != null && ts.ValidFrom < now &&
                        (ts.ValidTo == DateTime.MinValue || ts.ValidTo > now))
                    {
                        log.DebugFormat("CheckPartnerDuplicityTS({0}) {1} {2}", idPartner, ts.Code, ts.Value);
                        count++;
                    }
                }

                log.DebugFormat("CheckPartnerDuplicityTS({0}) {1}", idPartner, count);

                return count > 1;
            }
            catch (Exception exc)
            {
                log.ErrorFormat("CheckPartnerDuplicityTS({0}) ERROR: {1}", idPartner, exc);
                return false;
            }
        }

        /// <summary>
        /// Vrací partnera s definicí získanou ze SubjectDirectory. Udržuje se v cache po dobu 10 minut
        /// </summary>
        /// <param name="db">datove spojeni</param>
        /// <param name="idPartner">Id partnera za kterého se má získat definice SD</param>
        /// <param name="userName">Identita uživatele</param>
        public static Partner GetCachedPartnerByIdPartner(DBLib db, long idPartner, string userName)
        {
            // Inside an HTTP request, the partner is kept in the ASP.NET cache under
            // CachedPartner_{id}, with an absolute expiry of ten minutes and no sliding expiry
            // (TimeSpan.Zero). Outside a request, every call goes to the service. A cached partner
            // can be up to ten minutes behind the directory, and Cache.Add does not replace an
            // entry that is already present.
            if (HttpContext.Current != null)
            {
                string itemName = String.Format("CachedPartner_{0}", idPartner);

                Partner cachedPartner = (Partner)HttpContext.Current.Cache[itemName];

                if (cachedPartner == null)
                {
                    cachedPartner = GetPartnerByIdPartner(db, idPartner, userName);

                    HttpContext.Current.Cache.Add(itemName,
                                                  cachedPartner,
                                                  null,
                                                  DateTime.Now.AddMinutes(10),
                                                  TimeSpan.Zero,
                                                  System.Web.Caching.CacheItemPriority.Normal,
                                                  null);
                }

                return cachedPartner;
            }
            else
            {
                return GetPartnerByIdPartner(db, idPartner, userName);
            }            
        }

        /// <summary>
        /// Resolves a directory subject id to its local partner, mapping or creating one if needed,
        /// and runs a non-batch synchronization, which saves regardless of timestamps.
        /// </summary>
        public static bool RefreshPartnerFromSD(DBLib db, object idSubject, IUserIdentity user)
        {
            long idPartner = GetMappedPartner(db, idSubject, user.ShortName);

            return SynchronizePartnerWithSD(db, idPartner, user, false);
        }

        /// <summary>
        /// Converts the subject with the full transform and stores it through
        /// IsrPartner.SavePartnerFromSd; success means the save returned a positive id.
        /// </summary>
        private static bool SynchronizePartnerWithSD(DBLib db, long idPartner, Subject subject, IUserIdentity user, bool isBatchUpdate)
        {
            log.InfoFormat("SD partner (ID {0}) synchronization entered.", idPartner);

            Partner partner = TransformSubjectToPartner(db, subject, user.ShortName);
            long idResult = IsrPartner.SavePartnerFromSd(db, partner, user, isBatchUpdate);

            log.InfoFormat("SD partner (ID {0}) synchronization left.", idPartner);

            return idResult > 0;
        }

        /// <summary>
        /// Decides whether the batch job overwrites the local partner. With no local SD timestamp
        /// it always does; when the subject has no LastUpdate it never does; otherwise it does only
        /// when the local timestamp is strictly earlier. Example: local 10:00:00 against subject
        /// 10:05:00 gives true, and equal times give false.
        /// </summary>
        private static bool IsLocalPartnerObsolete(DBLib db, long idPartner, Subject subject)
        {
            DateTime? timestampIsor = GetIsorLocalPartnerSDTimestamp(db, idPartner);

            if (timestampIsor == null)
            {
                return true;
            }

            if (!subject.LastUpdateSpecified)
            {
                return false;
            }

            DateTime? timestampSd = subject.LastUpdate;

            return timestampIsor < timestampSd;
        }

        /// <summary>
        /// Picks the identification number used to match or create a local partner: IC first, then
        /// RC, otherwise an empty string. The type comes from MapPartnerType and is inferred from
        /// the number found only when the subject type is unknown (0): IC gives 1 and RC gives 2.
        /// Example: FOREIGN_FO with only IC keeps type 2, while an unknown type with only RC
        /// becomes 2. With neither number and an unknown type, the type stays 0.
        /// </summary>
        private static string GetSubjectIdentNumber(Subject subject, out int subjectType)
        {
            subjectType = MapPartnerType(subject.SubjectType);

            string identNum = subject.GetString("IC");

            if (identNum != string.Empty)
            {
                if (subjectType == 0)
                {
                    subjectType = 1;
                }

                return identNum;
            }

            identNum = subject.GetString("RC");

            if (identNum != string.Empty)
            {
                if (subjectType == 0)
                {
                    subjectType = 2;
                }

                return identNum;
            }

            return string.Empty;
        }

        /// <summary>
        /// Looks the country code up in RM_COUNTRY. Any database error is logged and yields null,
        /// so a bad code does not stop the partner transform.
        /// </summary>
        private static long? GetIdCountryByCode(DBLib db, string country)
        {
            try
            {
                ParameterCollection prms = new ParameterCollection(db);

                prms.AddString("C", country);

                return db.GetLongResult(@"SELECT IDCOUNTRY FROM RM_COUNTRY WHERE CODE = @C", prms);
            }
            catch (Exception exc)
            {
                log.ErrorFormat("GetIdCountryByCode() failed. Country: {0}, Exception: {1}", country, exc);
                return null;
            }
        }

        /// <summary>
        /// Maps directory subject types to local type numbers: the two FO values give 2, the two PO
        /// values give 1, and anything else, including null, gives 0, which GetSubjectIdentNumber
        /// may refine.
        /// </summary>
        private static int MapPartnerType(string subjectType)
        {
            switch (subjectType)
            {
                case "LOCAL_FO":
                case "FOREIGN_FO":
                    return 2;

                case "LOCAL_PO":
                case "FOREIGN_PO":
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Creates a new client on every call and reads the URL, user name and password from
        /// appSettings each time. Unless the Vyvoj setting is exactly "true", the request gets a
        /// security timestamp valid for 300 seconds plus the username token; with "true", neither
        /// is added.
        /// </summary>
        private static SubjectDirectoryService.SubjectDirectoryService GetSubjectDirectoryService()
        {
            SubjectDirectoryService.SubjectDirectoryService service = new SubjectDirectoryService.SubjectDirectoryService
            {
                Url = ConfigurationManager.AppSettings["Common_SubjectDirectory_WebService_Url"],
            };

            string userName = ConfigurationManager.AppSettings["Common_SubjectDirectory_WebService_Username"];
            string password = ConfigurationManager.AppSettings["Common_SubjectDirectory_WebService_Password"];

            var usernameToken = new UsernameToken(userName, password, PasswordOption.SendPlainText);

            if(ConfigurationManager.AppSettings["Vyvoj"] != "true")
            {
                service.RequestSoapContext.Security.Timestamp.TtlInSeconds = 300;
                service.RequestSoapContext.Security.Tokens.Add(usernameToken);
            }

            return service;
        }

        /// <summary>
        /// Builds the full Partner from a subject. Ids are mapped first because FillContacts reads
        /// local contacts by IdPartner; names, identifiers, addresses, contacts, care staff and
        /// rating follow from subject attributes. GetMappedPartner can create and map local
        /// partners for both the subject and its successor. Any error is rethrown with the
        /// directory id appended to the message.
        /// </summary>
        private static Partner TransformSubjectToPartner(DBLib db, Subject subject, string userName)
        {
            try
            {
                Partner result = new Partner();

                result.IdPartner = GetMappedPartner(db, subject.Id, userName);
                log.DebugFormat("   GetMappedPartner({0}, {1}) returns {2}", subject.Id, userName, result.IdPartner);

                // Successor and fusion acceptance are filled only when the subject declares a
                // successor; otherwise IdPartnerSuccessor and Fusion_AcceptedAt keep their
                // defaults.
                if (subject.SuccessorIdSpecified)
                {
                    result.IdPartnerSuccessor = GetMappedPartner(db, subject.SuccessorId, userName);
                    log.DebugFormat("   GetMappedPartnerSuccessor({0}, {1}) returns {2}", subject.SuccessorId, userName, result.IdPartnerSuccessor);
                    
                    result.Fusion_AcceptedAt = IsrPartner.GetPartnerFusionAcceptedAt(db, result.IdPartner);
                }
             
                result.IdSubject = subject.Id;
                result.Type = subject.GetPartnerType("LegalForm");
                result.FinInstitution = IsFinInstitution(subject.GetString("CustomerType"));
                log.DebugFormat("   GetPartnerType({0}) returns {1}", subject.SubjectType, result.Type);

                // UNK means LegalForm did not settle the type, so it is derived from the other
                // listed attributes instead.
                if (result.Type == "UNK")
                {
                    result.Type = subject.GetUnknownPartnerType("LegalForm", "IC", "RC", "Tradename", "Surname");
                }

                result.Name = subject.GetString("Tradename");
                result.Surname = subject.GetString("Surname");
                result.Forename = subject.GetString("Forename");
                result.TitleBefore = subject.GetString("TitleBefore");
                result.TitleAfter = subject.GetString("TitleAfter");
                // Persons (FO) show "Surname Forename": Surname "A" and Forename "B" give "A B".
                // Everyone else shows the trade name. When the result is blank, such as an FO with
                // both parts empty giving " ", the subject's own Name is used.
                result.DisplayName = result.Type == "FO" ? string.Format("{0} {1}", result.Surname, result.Forename) : result.Name;

                if (result.DisplayName.Trim().Length == 0)
                {
                    result.DisplayName = subject.Name;
                }

                result.IdentNumber = subject.GetString("IC");
                result.IdentificationNumber = subject.GetString("RC");
                result.TaxIdentNumber = subject.GetString("DIC");
                result.BirthDate = subject.GetDateTime("BirthDate");
                result.BirthPlace = subject.GetString("BirthPlace");
                result.Register = subject.GetRegister("CompanyRegister.RegistrationCourt", "CompanyRegister.RegistrationFileCover");
                result.Addresses = subject.GetAddresses();
                result.IdCountry = GetIdCountryByCode(db, subject.GetString("Country"));
                result.Sex = subject.GetString("Sex");
                result.IdLegalForm = subject.GetIdLegalForm(db);
                result.LegalForm = subject.GetLegalForm(db); 
                // Numeric identifiers are read under the SubjectIdentifier-prefixed code first
                // and, when that gives null, under the bare code. The string identifiers below
                // follow the same pattern but fall back when the prefixed value is an empty
                // string.
                result.IdInfoKlient = subject.GetLong("SubjectIdentifier.INFOKLIENT");

                if (result.IdInfoKlient == null)
                {
                    result.IdInfoKlient = subject.GetLong("INFOKLIENT");
                }

                result.IdSiebel = subject.GetLong("SubjectIdentifier.SIEBEL");

                if (result.IdSiebel == null)
                {
                    result.IdSiebel = subject.GetLong("SIEBEL");
                }

                result.MIDAS = subject.GetString("SubjectIdentifier.MIDAS");

                if (result.MIDAS == "")
                {
                    result.MIDAS = subject.GetString("MIDAS");
                }

                result.TIGER = subject.GetString("SubjectIdentifier.TIGER");
                
                if (result.TIGER == "")
                {
                    result.TIGER = subject.GetString("TIGER");
                }

               

                result.TS = subject.GetString("SubjectIdentifier.TS");
                if (result.TS == "")
                {
                    result.TS = subject.GetString("TS");
                }

                result.LEI = subject.GetString("LEI");
                result.PrefferedEmailAddress = subject.GetString("PrefferedCommunication.EmailAddress");
                result.PrefferedFaxNumber = subject.GetString("PrefferedCommunication.FaxNumber");
                result.PrefferedLandlineNumber = subject.GetString("PrefferedCommunication.LandlineNumber");
                result.PrefferedMobileNumber = subject.GetString("PrefferedCommunication.MobileNumber");
                FillContacts(db, subject, result);
                result.IdentityDocument = subject.GetIdentityDocuments("IdentityDocument");
                result.GamsClient = subject.GetString("GAMS") == "Y" ? 1 : 0;
                result.Pam = subject.GetString("PAM");
                result.PamUnit = subject.GetString("PAMUnit");
                result.PamRbCz = subject.GetString("PAM_RBCZ") == "Y" ? 1 : 0;
                result.Gics = subject.GetString("GICS");

                // Coconut reuses the TIGER identifier, read as a number from the prefixed code
                // only, without the bare-code fallback used for TIGER above.
                result.Coconut = subject.GetLong("SubjectIdentifier.TIGER");

                result.Crs = subject.GetString("CreditRiskStatus");

                AddPartnerCare(db, result, subject);

                // The decimal point becomes a comma, so "3.5" turns into "3,5".
                result.Rating = subject.GetString("Rating.ApprovedRating").Replace(".", ",");
                result.RatingModel = GetRatingModelCode(subject.GetString("Rating.RatingModel"));
                result.RatingApprovalDate = subject.GetDateTime("Rating.ApprovalDate");

                result.CountryOfRisk = subject.GetString("CountryOfRisk");

                // Only the exact value "Y" counts as true; GAMS and PAM_RBCZ above use the same
                // rule but store 1 or 0.
                result.RegistrSmluv = subject.GetString("ContractsRegister") == "Y";

                return result;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("   TransformSubjectToPartnerERROR({0}, {1}) {2}", subject.Id, userName, ex);
                throw new Exception(ex.Message + "; IDSD:" + subject.Id + "; \n", ex);
            }
        }

        /// <summary>
        /// Translates the directory's rating model code, trimmed and upper-cased, into the local
        /// code: " smb" gives "SE", and both "inl" and "I" give "INSURANCE". FFC, LFI and FND fall
        /// through to the default together with every unknown code and yield an empty string.
        /// </summary>
        private static string GetRatingModelCode(string ratingModelTiger)
        {
            switch (ratingModelTiger.ToUpper().Trim())
            {
                case "CO":
                    return "CORP";
                case "SMB":
                    return "SE";
                case "SPL":
                    return "PROJECTS";
                case "LRGNWU":
                    return "MUN";
                case "B":
                    return "FI";
                case "I":
                case "INL":
                    return "INSURANCE";
                case "FFC":
                case "LFI":
                case "FND":
                    //jsou definovane v SD, ale jinak nelze vyuzit -> pripomi "nezadano"
                default:
                    return "";
            }
        }

        /// <summary>
        /// True when the code appears as a whole entry in the comma-delimited list. Wrapping both
        /// sides in commas means "12" matches while "1" and "2" do not, and an empty code becomes
        /// ",," and gives false.
        /// </summary>
        private static bool IsFinInstitution(string customerType)
        {
            return
            (",11,12,14,17,23,24,25,26,27,30,31,32,35,37,42,43,53,55,57,59,60,61,".Contains("," + customerType + ","));
        }

        /// <summary>
        /// Rebuilds PartnerCareItems from the subject's employee entries and resolves each entry to
        /// a local user id. Codes starting with IDISR carry the user id in the rest of the code and
        /// skip the lookups; both of their branches end in continue, so those entries are not added
        /// to the list. Other entries are looked up in the user web service and then in the local
        /// user table. They are added even when no local user is found, with IdUser left unset.
        /// </summary>
        private static void AddPartnerCare(DBLib db, Partner partner, Subject subject)
        {
            partner.PartnerCareItems = new List<EmployeeInfo>();

            List<EmployeeInfo> lstEmployees = subject.GetEmployeeInfos(db);

            UserComm ucomm = new UserComm();

            foreach (EmployeeInfo empInfo in lstEmployees)
            {
                //Pro testovací primářů z kérů developeři naplnily kód IDISR[idUser] => nepujde na ně ws sd uzivatelu NORSATIX :(
                if (empInfo.Code.StartsWith("IDISR") == true)
                {
                    try
                    {
                        // Every IDISR occurrence is removed before parsing, so IDISR123 gives user
                        // id 123. A remainder that is not an integer is logged and the entry is
                        // skipped.
                        empInfo.IdUser = Convert.ToInt32(empInfo.Code.Replace("IDISR", ""));
                        continue;
                    }
                    catch (Exception)
                    {
                        log.ErrorFormat("SD - chybná syntaxe fejkového primáry kéra {0}: '{1}'", empInfo.Name, empInfo.Code);
                        continue;
                    }
                    
                }

                //ws na sd primáře uživatelu
                string e = string.Format("Employee_{0}", empInfo.Code);

                // The employee is fetched through AppCache with a 20-minute span, under a key
                // built from the employee code; the local user below is fetched the same way,
                // keyed by the service's employee id.
                Employee cachedEmployee = AppCache.Get(e, TimeSpan.FromMinutes(20), () => ucomm.GetUser(empInfo.Code));


                if (cachedEmployee != null)
                {

                    string e2 = string.Format("DbUser_WsId{0}", cachedEmployee.EmployeeId);
                    UserDb dbUser = AppCache.Get(e2, TimeSpan.FromMinutes(20), () => UserDb.GetUserByWsId(db, cachedEmployee.EmployeeId));

                    // A missing or non-positive local user is only logged; the entry is still
                    // added below with IdUser untouched.
                    if(dbUser == null || dbUser.IdUser <= 0)
                    {
                        log.ErrorFormat("SD - nenalezen rm_user pro employeeId:{0} (auth name: {1}, name: {2}, code: {3}) ",
                            cachedEmployee.EmployeeId,
                            cachedEmployee.AuthName,
                            cachedEmployee.Name,
                            empInfo.Code);
                    }
                    else
                    {
                        empInfo.IdUser = dbUser.IdUser;
                    }
                }

                partner.PartnerCareItems.Add(empInfo);
            }
        }

        /// <summary>
        /// Reduced transform with no database access, filling only type, names, display name, IC
        /// and RC. Here FinInstitution is true only for subject type BANK, unlike the customer-type
        /// list used by the full transform.
        /// </summary>
        private static Partner TransformSubjectToPartnerLite(Subject subject)
        {
            try
            {
                Partner result = new Partner();

                result.IdSubject = subject.Id;
                result.Type = subject.GetPartnerType("LegalForm");
                result.FinInstitution = subject.SubjectType == "BANK";
                
                if (result.Type == "UNK")
                {
                    result.Type = subject.GetUnknownPartnerType("LegalForm", "IC", "RC", "Tradename", "Surname");
                }

                result.Name = subject.GetString("Tradename");
                result.Surname = subject.GetString("Surname");
                result.Forename = subject.GetString("Forename");
                result.DisplayName = result.Type == "FO" ? string.Format("{0} {1}", result.Surname, result.Forename) : result.Name;

                if (result.DisplayName.Trim().Length == 0)
                {
                    result.DisplayName = subject.Name;
                }

                result.IdentNumber = subject.GetString("IC");
                result.IdentificationNumber = subject.GetString("RC");

                return result;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("   TransformSubjectToPartnerLiteERROR({0}) {1}", subject.Id, ex);
                throw new Exception(ex.Message + "; IDSD:" + subject.Id + "; \n", ex);
            }
        }

        /// <summary>
        /// Parses each CustomerCommunication attribute as an XML fragment whose root's children
        /// hold the contact fields. A contact gets IsorPreferredFlag when the local contact table
        /// for this partner has a row with the same SD_CONTACTTYPE and PREFFERED_ISOR 'Y'. Empty
        /// strings are skipped, and a fragment that fails to parse is logged and dropped, so one
        /// bad contact does not lose the others.
        /// </summary>
        private static void FillContacts(DBLib db, Subject subject, Partner partner)
        {
            List<string> communication = subject.GetStrings("CustomerCommunication");

           

            partner.AllContacts = new List<Contact>();
            // Needs partner.IdPartner to be set beforehand, which TransformSubjectToPartner does
            // first.
            System.Data.DataTable dtCustomerCommunication = IsrPartner.GetPartnerContacts(db, partner.IdPartner);

            foreach (string xmlText in communication)
            {
                if (xmlText != string.Empty)
                {
                    XmlDocument doc = new XmlDocument();

                    try
                    {
                        doc.LoadXml(xmlText);
                        var nodes = doc.DocumentElement.ChildNodes;

                        Contact contact = new Contact();
                        contact.MediumType = GetContactTypeByCode(nodes.GetChildNodeTextByName("MediumType"));
                        contact.ContactType = nodes.GetChildNodeTextByName("ContactType");
                        contact.ContactName = nodes.GetChildNodeTextByName("ContactName");
                        contact.ContactValue = nodes.GetChildNodeTextByName("ContactValue");
                        contact.UndeliverableFlag = nodes.GetChildNodeBoolTextByName("UndeliverableFlag");
                        contact.SiebelPreferredFlag = nodes.GetChildNodeBoolTextByName("PreferredFlag");
                        // Single quotes are doubled so the value stays a literal inside the
                        // DataTable.Select expression, for example a'b becomes a''b; a null
                        // contact type is compared as an empty string.
                        string contactTypeFilter = (contact.ContactType ?? string.Empty).Replace("'", "''");
                        if (dtCustomerCommunication.Select("SD_CONTACTTYPE = '" + contactTypeFilter + "' AND PREFFERED_ISOR = 'Y'").Length > 0)
                        {
                            contact.IsorPreferredFlag = true;
                        }

                        partner.AllContacts.Add(contact);

                        log.DebugFormat("   GetContact({0}, '{1}')", subject.Id, xmlText);
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("   GetContactERROR({0}, '{1}'): {2}", subject.Id, xmlText, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Builds register details from the local partner row for the fallback path. RegNr is set
        /// when either court field has text: type "X" and city "Y" give "X soudem v Y". With both
        /// fields empty, RegNr stays unset.
        /// </summary>
        private static Register GetRegister(DBLib db, long idPartner)
        {
            Register reg = new Register();
            DataRow row = IsrPartner.GetPartner(db, idPartner);            

            if (row["COURTTYPE"].ToString() != string.Empty || row["COURTCITY"].ToString() != string.Empty)
            {
                reg.RegNr = string.Format("{0} soudem v {1}", row["COURTTYPE"], row["COURTCITY"]);
            }

            reg.O = row["COURTPORTION"].ToString();
            reg.Sz = row["COURTENCLOSURE"].ToString();

            return reg;
        }

        /// <summary>
        /// Maps medium codes to local contact type numbers 1 to 4; any other code, including null,
        /// is logged at debug level and yields -1.
        /// </summary>
        private static int GetContactTypeByCode(string code)
        {
            switch (code)
            {
                case "LANDLINE_NUMBER":
                    return 1;
                case "MOBILE_NUMBER":
                    return 2;
                case "FAX_NUMBER":
                    return 3;
                case "EMAIL_ADDRESS":
                    return 4;
            }

            log.DebugFormat("   GetContactTypeByCodeERROR({0}):", code);

            return -1;
        }

        /// <summary>
        /// Fetches a subject by its directory id. A non-success status, a null subject and a
        /// subject without an attribute collection are all rejected, so GetMappedPartner can read
        /// attributes without further checks.
        /// </summary>
        private static Subject GetSubject(object idSubject)
        {
            SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
            Subject subject;
            SubjectIdentifier subjectId = new SubjectIdentifier() { Value = idSubject.ToString() };
            Status status = service.GetSubject(subjectId, out subject);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetSubject() failed. Subject ID: {0}, Status: {1}", idSubject, status.Message[0].Value);
                throw new Exception(status.Message[0].Value);
            }

            if (subject == null)
            {
                string message = String.Format("SubjectDirectory metoda GetSubject s parametrem ({0}) vrátila null.", idSubject);
                log.ErrorFormat("GetSubject() failed. {0}", message);
                throw new Exception(message);
            }

            if (subject.Attribute == null)
            {
                string message = String.Format("SubjectDirectory metoda GetSubject s parametrem ({0}) vrátila subject jehož kolekce atributů je null.", idSubject);
                log.ErrorFormat("GetSubject() failed. {0}", message);
                throw new Exception(message);
            }

            return subject;
        }

        /// <summary>
        /// Collects idPartner and all its predecessors depth-first. Each direct predecessor subject
        /// is mapped to a local id and searched recursively, and ids already present are not added
        /// again. Example: 10 with direct predecessors 7 and 8, where 7 has predecessor 5, gives
        /// 10, 7, 5, 8. Each level costs one service call plus one mapping per predecessor.
        /// </summary>
        private static List<long> GetPartnerPredecessorsIds(DBLib db, long idPartner, string userName)
        {
            SubjectInfo[] subjects;
            SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
            Status status = service.GetLocalSubjectDirectPredecessor(idPartner.ToString(), out subjects);

            if (status.Code != StatusCode.SUCCESS)
            {
                log.ErrorFormat("GetPartnerPredecessorsIds() failed. Partner ID: {0}, Status: {1}",
                                idPartner, status.Message[0].Value);
                throw new Exception(status.Message[0].Value);
            }

            // The starting id is included, so a successful call never returns an empty list.
            List<long> all = new List<long>() { idPartner };

            foreach (SubjectInfo subject in subjects)
            {
                List<long> ids = GetPartnerPredecessorsIds(db, GetMappedPartner(db, subject.Id, userName), userName);
                foreach (long id in ids)
                {
                    if (!all.Contains(id))
                        all.Add(id);
                }
            }
            return all;
        }

        /// <summary>
        /// Returns the local partner id mapped to a directory subject id; a positive stored mapping
        /// is returned without any service call. Otherwise, inside one database transaction, it
        /// maps an unmapped local partner with the same identification number and type, or creates
        /// a new partner. It then checks that the stored mapping now points to that id and
        /// registers the local code with the service. Any failure rolls back the local changes and
        /// is rethrown wrapped as "Map subject failed".
        /// </summary>
        private static long GetMappedPartner(DBLib db, object idSubject, string userName)
        {
            long idPartner = IsrPartner.GetMappedPartner(db, idSubject.ToString());

            if (idPartner > 0)
                return idPartner;

            // The subject is loaded before the transaction starts, so a subject that cannot be
            // read fails without touching the database.
            Subject subject = GetSubject(idSubject);

            try
            {
                db.BeginTransaction();

                int subjectType;
                string identNumber = GetSubjectIdentNumber(subject, out subjectType);
                string name = subject.GetString("Tradename");

                // The match uses the number and type from GetSubjectIdentNumber; with neither IC
                // nor RC, the empty number is passed as is.
                idPartner = IsrPartner.FindUnmappedPartnerByIdentNumber(db, identNumber, subjectType);

                if (idPartner > 0)
                {
                    IsrPartner.MapFromSd(db, idPartner, idSubject.ToString(), name, identNumber, subjectType, userName);

                    // Reading the mapping back confirms the write: a negative result, or an id
                    // other than the one just mapped, throws and rolls the transaction back.
                    long idPartnerMapped = IsrPartner.GetMappedPartner(db, idSubject.ToString());

                    if (idPartnerMapped < 0)
                    {
                        string message = String.Format("Map partner from SubjectDirectory failed. IdSubject:{0}; IdPartner:{1}", idSubject, idPartner);
                        log.ErrorFormat("GetMappedPartner() failed. {0}", message);
                        throw new Exception(message);
                    }
                    else if (idPartnerMapped != idPartner)
                    {
                        string message = String.Format("Map partner from SubjectDirectory failed. IdSubject:{0}; IdPartner:{1}; IdMappedPartner:{2}", idSubject, idPartner, idPartnerMapped);
                        log.ErrorFormat("GetMappedPartner() failed. {0}", message);
                        throw new Exception(message);

                    }
                }
                else
                {
                    string surname = subject.GetString("Surname");
                    string forename = subject.GetString("Forename");

                    idPartner = IsrPartner.CreateFromSd(db, idSubject.ToString(), subject.Name, surname, forename, identNumber, subjectType, userName);

                    long idPartnerMapped = IsrPartner.GetMappedPartner(db, idSubject.ToString());

                    if (idPartnerMapped < 0)
                    {
                        string message = String.Format("Create new partner from SubjectDirectory failed. IdSubject:{0}; IdPartnerCreated:{1}; IdentNumber:{2}", idSubject, idPartner, identNumber);
                        log.ErrorFormat("GetMappedPartner() failed. {0}", message);
                        throw new Exception(message);
                    }
                    else if (idPartnerMapped != idPartner)
                    {
                        string message = String.Format("Create new partner from SubjectDirectory failed. IdSubject:{0}; IdPartnerCreated:{1}; IdentNumber:{2}; IdMappedPartner:{3}", idSubject, idPartner, identNumber, idPartnerMapped);
                        log.ErrorFormat("GetMappedPartner() failed. {0}", message);
                        throw new Exception(message);

                    }
                }

                SubjectDirectoryService.SubjectDirectoryService service = GetSubjectDirectoryService();
                // The service is told about the mapping last, so a service refusal still rolls
                // back the local mapping or creation. The subject id must convert to int at this
                // point.
                Status status = service.MapLocalSubject(idPartner.ToString(), Convert.ToInt32(idSubject));

                if (status.Code != StatusCode.SUCCESS)
                {
                    log.ErrorFormat("GetMappedPartner() failed. Partner ID: {0}, Status: {1}",
                                  idPartner, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }

                db.CommitTransaction();
            }
            catch (Exception exc)
            {
                db.RollbackTransaction();
                log.Error(exc);
                throw new Exception("Map subject failed: " + exc.Message, exc);
            }

            return idPartner;
        }

        /// <summary>
        /// Builds a partner from local tables only and is used when the directory lookup fails. It
        /// fills basic identity, legal form and register, plus successor and fusion acceptance when
        /// those columns are not empty. A database null becomes an empty string through ToString,
        /// so such fields stay unset.
        /// </summary>
        private static Partner GetIsorLocalPartnerInfo(DBLib db, long idPartner)
        {
            DataRow row = IsrPartner.GetPartnerInfo(db, idPartner);

            Partner partner = new Partner
            {
                IdPartner = idPartner,
                Type = row["TYPECODE"].ToString(),
                IdentNumber = row["IDENTNUMBER"].ToString(),
                IdentificationNumber = row["IDENTIFICATIONNUMBER"].ToString(),
                DisplayName = row["NAME"].ToString(),
                LegalForm = row["LEGALFORM"].ToString()
            };

            partner.Register = GetRegister(db, idPartner);

            if (!string.IsNullOrEmpty(row["IDPARTNER_SUCCESSOR"].ToString()))
            {
                partner.IdPartnerSuccessor = Convert.ToInt64(row["IDPARTNER_SUCCESSOR"]);
            }

            if (!string.IsNullOrEmpty(row["FUSION_ACCEPTEDAT"].ToString()))
            {
                partner.Fusion_AcceptedAt = Convert.ToDateTime(row["FUSION_ACCEPTEDAT"]);
            }

            return partner;
        }

        /// <summary>
        /// Returns the local record of the partner's last SD synchronization; null means there is
        /// none, which IsLocalPartnerObsolete treats as out of date.
        /// </summary>
        private static DateTime? GetIsorLocalPartnerSDTimestamp(DBLib aDb, long aIdPartner)
        {
            return IsrPartner.GetPartnerSdTimestamp(aDb, aIdPartner);
        }
    }
}
