/*
 * Wraps calls to a SOAP group web service. Each public static method builds a fresh proxy through
 * GetSubjectGroupService, wraps the caller's identifier in a SubjectIdentifier or GroupIdentifier
 * and calls one service operation. A Status whose code the method does not accept becomes an
 * exception carrying the first status message. Results are written to the debug log through
 * RelsToString or WriteGroupToLog before being returned. No state is shared between calls apart
 * from the static logger, and every error is logged and rethrown as a new Exception with the same
 * message and the original as inner exception.
 */
using log4net;
using Microsoft.Web.Services3.Security.Tokens;
using NORSATIX.Isor.Common.Services.SubjectGroupService;
using NORSATIX.Isor.Common.Utils;
using System;
using System.Configuration;
using System.Text;

namespace NORSATIX.Isor.Common.Services
{
    public class SubjectGroup
    {
        /// <summary>
        /// The logger is keyed by the declaring type, found through reflection during static
        /// initialisation, so entries are reported under SubjectGroup.
        /// </summary>
        private readonly static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region .. SubjectGroup WebService ..

        /// <summary>
        /// Returns a new proxy on every call, pointed at the URL from app settings. The username
        /// token is always built, but it is attached, together with a 300-second timestamp TTL,
        /// only when the Vyvoj setting is not exactly "true". Any other value, including a missing
        /// key (null), adds the security headers.
        /// </summary>
        private static SubjectGroupService.SubjectGroupService GetSubjectGroupService()
        {
            SubjectGroupService.SubjectGroupService serviceGroup = new SubjectGroupService.SubjectGroupService();
            serviceGroup.Url = ConfigurationManager.AppSettings["Common_SubjebelleTix_WebService_Url"];
            
            string username = ConfigurationManager.AppSettings["Common_SubjebelleTix_WebService_Username"];
            string password = ConfigurationManager.AppSettings["Common_SubjebelleTix_WebService_Password"];
            UsernameToken utoken = new UsernameToken(username, password, PasswordOption.SendPlainText);

            if (ConfigurationManager.AppSettings["Vyvoj"] != "true")
            {
                serviceGroup.RequestSoapContext.Security.Timestamp.TtlInSeconds = 300; // nastaveni "expiracniho" casu pro volani Group WebServisu
                serviceGroup.RequestSoapContext.Security.Tokens.Add(utoken);
            }
            return serviceGroup;
        }

        /// <summary>
        /// Returns the subject's relationships in the given direction, filtered by the given
        /// relationship types. A null aSource leaves Source unset. Unlike GetSubjectMainGroup, a
        /// source equal to the SubjectDirectory external source is sent as it is.
        /// </summary>
        public static SubjectRelationship[] GetSubjectRelationship(
			object aIdentifier, object aSource,
			string aDirection, string[] aRelType)
        {
            try
            {
                log.DebugFormat(">> GetSubjectRelationship(aIdentifier:{0}, aSource:{1}, aDirection:{2}, aRelType:{3})", aIdentifier, aSource, aDirection, LogHelper.ArrayToString(aRelType));

                SubjectRelationship[] subjectRels;
                SubjectGroupService.SubjectGroupService serviceGroup = GetSubjectGroupService();
                SubjectIdentifier identifier = new SubjectIdentifier();
                // aIdentifier must not be null, because ToString is called on it. The resulting
                // exception is caught below and rethrown wrapped.
                identifier.Value = aIdentifier.ToString();

                if (aSource != null)
                {
                    identifier.Source = aSource.ToString();
                }

                Status status = serviceGroup.GetSubjectRelationship(
                    identifier, aDirection, aRelType, out subjectRels);

                // Any code other than OK, including a warning, counts as failure here. Only the
                // first status message is read, so a failed status is expected to carry at least
                // one.
                if (status.Code != StatusCode.OK)
                {
                    log.ErrorFormat(" < GetSubjectRelationship(Object aIdentifier:{0}, ...) ERROR: {1}", aIdentifier, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }

                // RelsToString runs before DebugFormat checks the log level, so the text is built
                // on every successful call.
                log.DebugFormat(" < GetSubjectRelationship(Object aIdentifier:{0}, ...) returned {1}", aIdentifier, RelsToString(subjectRels));

                return subjectRels;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("ERROR: {0}", ex);
                // This catch also receives the exceptions thrown above. A service error is
                // therefore logged twice, once as the status message and once in full, and
                // rethrown with the same message.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Volá GetGroupBySubject s parametrem GCC
        /// Vrácí 1. záznam ze seznamu
        /// </summary>
        /// <param name="aIdentifier"></param>
        /// <param name="aSource"></param>
        /// <returns></returns>
        public static Group GetSubjectMainGroup(object aIdentifier, object aSource)
        {
            // An identifier whose text is empty returns null without calling the service. This
            // check sits outside the try, so a null aIdentifier throws here unwrapped.
            if (string.IsNullOrEmpty(aIdentifier.ToString()))
                return null;

            try
            {
                log.DebugFormat(">> GetSubjectMainGroup(aIdentifier:{0}, aSource:{1})", aIdentifier, aSource);

                Group[] groups;
                SubjectGroupService.SubjectGroupService serviceGroup = GetSubjectGroupService();
                SubjectIdentifier identifier = new SubjectIdentifier();
                identifier.Value = aIdentifier.ToString();

                // Source is sent only when given and when its text differs from
                // SubjectDirectory.ExternalSource.SubjectDirectory. In both other cases the
                // identifier goes out with Source unset.
                if ((aSource != null) && (aSource.ToString() != SubjectDirectory.ExternalSource.SubjectDirectory.ToString()))
                {
                    identifier.Source = aSource.ToString();
                }

                // Only the single group type "GCC" is requested.
                Status status = serviceGroup.GetGroupBySubject(identifier, 
                    new string[] { "GCC" }, out groups);

                if (status.Code != StatusCode.OK)
                {
                    log.ErrorFormat(" < GetSubjectMainGroup(aIdentifier:{0}, ...) ERROR: {1}", aIdentifier, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }

                // 1. prvek ze seznamu
                if (groups.Length > 0)
                {
                    // Only the first returned group is used and logged; any others are dropped. An
                    // empty array returns null, and the log shows "GroupDetail null".
                    WriteGroupToLog(groups[0]);
                    return groups[0];
                }
                else 
                {
                    WriteGroupToLog(null);
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("ERROR: {0}", ex);
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Overload using the same single group type as GetSubjectMainGroup, but it returns every
        /// match and applies neither the empty-identifier check nor the source filter.
        /// </summary>
        public static Group[] GetSubjectGroups(object aIdentifier, object aSource)
        {
            return GetSubjectGroups(aIdentifier, aSource, new string[] { "GCC" });
        }

        /// <summary>
        /// Follows the same flow as GetSubjectMainGroup, but with caller-chosen group types. Its
        /// log lines reuse the GetSubjectMainGroup name.
        /// </summary>
        public static Group[] GetSubjectGroups(object aIdentifier, object aSource, string[] aGroupTypes)
        {
            try
            {
                log.DebugFormat(">> GetSubjectMainGroup(aIdentifier:{0}, aSource:{1})", aIdentifier, aSource);

                Group[] groups;
                SubjectGroupService.SubjectGroupService serviceGroup = GetSubjectGroupService();
                SubjectIdentifier identifier = new SubjectIdentifier();
                identifier.Value = aIdentifier.ToString();

                if (aSource != null)
                {
                    identifier.Source = aSource.ToString();
                }

                Status status = serviceGroup.GetGroupBySubject(identifier, aGroupTypes, out groups);

                if (status.Code != StatusCode.OK)
                {
                    log.ErrorFormat(" < GetSubjectMainGroup(aIdentifier:{0}, ...) ERROR: {1}", aIdentifier, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }

                // Every returned group, with its members, goes to the debug log before the whole
                // array is returned.
                foreach (Group grp in groups)
                {
                    WriteGroupToLog(grp);
                }

                return groups;

            }
            catch (Exception ex)
            {
                log.ErrorFormat("ERROR: {0}", ex);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Cte informace o skupine z Group WS
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public static Group GetGroup(long GroupId)
        {
            try
            {
                // A negative id returns null without calling the service. Zero and above are sent
                // as decimal text, so 42 becomes "42".
                if (GroupId < 0)
                    return null;

                log.DebugFormat(">> GetGroup(GroupId:{0})", GroupId);

                Group group;
                SubjectGroupService.SubjectGroupService serviceGroup = GetSubjectGroupService();
                GroupIdentifier identifier = new GroupIdentifier();
                identifier.Value = GroupId.ToString();

                Status status = serviceGroup.GetGroup(identifier, out group);

                if (status.Code != StatusCode.OK)
                {
                    log.ErrorFormat(" < GetGroup(GroupId:{0}) ERROR: {1}", GroupId, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }

                WriteGroupToLog(group);

                return group;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("ERROR: {0}", ex);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Hleda skupiny podle jejich nazvu
        /// </summary>
        /// <param name="aSearchValue"></param>
        /// <returns></returns>
        public static Group[] SearchGroupsByName(string aSearchValue, out string aWarning)
        {
            try
            {
                log.DebugFormat(">> SearchGroupsByName(aSearchValue:{0})", aSearchValue);

                // Set first so that the out parameter is empty on every return where the status is
                // neither WARNING nor an error.
                aWarning = string.Empty;
                Group[] groups;
                SubjectGroupService.SubjectGroupService serviceGroup = GetSubjectGroupService();

                SearchMask searchMask = new SearchMask();
                searchMask.Value = aSearchValue;
                searchMask.Code = "Name";

                // A single mask on the Name code, with at most 200 results requested.
                Status status = serviceGroup.SearchGroup(new SearchMask[] { searchMask }, 200, out groups);

                // Only FATAL and ERROR throw. WARNING still returns the groups, with the first
                // message in aWarning, and any other status passes silently. When the warning code
                // is MAXCOUNT_EXCEEDED, a Czech hint to narrow the criteria is appended after a
                // space.
                if ((status.Code == StatusCode.FATAL) || (status.Code == StatusCode.ERROR))
                {
                    log.ErrorFormat(" < SearchGroupsByName(aSearchValue:{0}) ERROR: {1}", aSearchValue, status.Message[0].Value);
                    throw new Exception(status.Message[0].Value);
                }
                else if (status.Code == StatusCode.WARNING)
                {
                    aWarning = status.Message[0].Value;

                    if (status.Message[0].Code == "MAXCOUNT_EXCEEDED")
                        aWarning = aWarning + " Upravte kriteria pro vyhledávání.";
                }

                foreach (Group grp in groups)
                {
                    WriteGroupToLog(grp);
                }

                return groups;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("ERROR: {0}", ex);
                throw new Exception(ex.Message, ex);
            }

        }

        /// <summary>
        /// Produces one segment per relationship, each beginning with a newline. An empty array
        /// gives an empty string. Both identifiers of every relationship are dereferenced, so they
        /// must be present.
        /// </summary>
        protected static string RelsToString(SubjectRelationship[] aSubjectRels)
        {
            StringBuilder strBuilder = new StringBuilder();

            foreach (SubjectRelationship rel in aSubjectRels)
            {
                strBuilder.AppendFormat("\nSubjectRelationship(" +
                    "Type:{0}/" +
                    "Portion:{1}/" +
                    "SubordinateSubjectIdentifier.Source:{2}/" +
                    "SubordinateSubjectIdentifier.Value:{3}/" +
                    "SuperordinateSubjectIdentifier.Source:{4}/" +
                    "SuperordinateSubjectIdentifier.Value:{5}) ",
                    rel.RelationshipType,
                    rel.Portion,
                    rel.SubordinateSubjectIdentifier.Source,
                    rel.SubordinateSubjectIdentifier.Value,
                    rel.SuperordinateSubjectIdentifier.Source,
                    rel.SuperordinateSubjectIdentifier.Value);
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Logs the group's code, name, id and quoted flag, then each member's identifier value and
        /// source. Null members and a null group get marker lines. Any exception raised while
        /// logging, for example from a null member array, is caught and logged here, so it never
        /// reaches the caller.
        /// </summary>
        protected static void WriteGroupToLog(Group aGroup)
        {
            try
            {
                if (aGroup != null)
                {
                    log.DebugFormat(" GroupDetail CODE:{0}/ NAME:{1}/ ID:{2}/ Quoted:{3}", aGroup.Code, aGroup.Name, aGroup.Id, aGroup.Quoted);

                    foreach (GroupMember gm in aGroup.GroupMember)
                    {
                        if (gm != null && gm.SubjectIdentifier != null)
                            log.DebugFormat("  - Member ID:{0}({1})", gm.SubjectIdentifier.Value, gm.SubjectIdentifier.Source);
                        else
                            log.DebugFormat("  - Member null");
                    }
                }
                else
                {
                    log.DebugFormat(" GroupDetail null");
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion
    }
}
