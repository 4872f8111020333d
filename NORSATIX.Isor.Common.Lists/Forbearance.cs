/*
 * Reads and writes the entries of the list group coded 'FBR_TYPE', which are rows of RM_LIST that
 * may each be paired with an ID_FBR_SHOW row holding a display window (SHOWFROM to SHOWTO) and an
 * ISVALID flag. GetList and Admin_GetListForFilter return a plain table or code/name pairs.
 * Admin_GetFilteredList and Admin_GetDetail left-join the display row and map each result row onto
 * a Forbearance object. A caller edits such an object, sets the *Changed flags for what it altered
 * and passes it to SaveDetail. SaveDetail inserts when Id is null and otherwise updates only the
 * flagged parts, all inside one transaction.
 */
using cz.belletix.db;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace NORSATIX.Isor.Common.Lists
{
    public class Forbearance
    {
        /// <summary>
        /// Logger for this class; only SaveDetail uses it, to record a failure before rolling back.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null on an object the caller creates, which sends SaveDetail down its insert path; the
        /// loaders set it from IDLIST, which selects the update path instead.
        /// </summary>
        public long? Id { get; private set; }
        public string ListCode { get; set; }
        /// <summary>
        /// Full NAME column as stored, for example "ABCD - Fee", whereas Name holds only the text
        /// after its first seven characters.
        /// </summary>
        public string ListName { get; private set; }
        public string Name { get; set; }
        public DateTime ValidFrom { get; set; }
        /// <summary>
        /// SaveDetail rewrites VALIDFROM and VALIDTO together when this flag or ValidToChanged is
        /// true; the loaders leave both flags false.
        /// </summary>
        public bool ValidFromChanged { get; set; }
        public DateTime ValidTo { get; set; }
        public bool ValidToChanged { get; set; }

        public bool ShowEss { get; set; }
        /// <summary>
        /// Display text for ShowEss: "Ano" when true, "Ne" otherwise.
        /// </summary>
        public string ShowEssString
        {
            get
            {
                if (!ShowEss)
                    return "Ne";
                else
                    return "Ano";
            }
        }
        /// <summary>
        /// Gates the whole display-row rewrite in SaveDetail, so on an existing entry, edits to
        /// ShowFrom or ShowTo reach the database only when this flag is also true.
        /// </summary>
        public bool ShowEssChanged { get; set; }
        /// <summary>
        /// Stays null when no valid display row joined; SaveDetail passes it unchanged to the
        /// ID_FBR_SHOW insert.
        /// </summary>
        public DateTime? ShowFrom { get; set; }
        public DateTime? ShowTo { get; set; }

        /// <summary>
        /// Audit values filled only by the loaders; SaveDetail stamps rows with its own user
        /// argument and current time instead of reading these.
        /// </summary>
        public string CreatedBy { get; private set; }
        public DateTime? CreatedAt { get; private set; }
        public string EditedBy { get; private set; }
        public DateTime? EditedAt { get; private set; }

        /// <summary>
        /// Returns IDLIST, NAME and CODE of entries that are valid now and also have a valid
        /// display row whose window contains now. The inner join drops entries with no such row.
        /// Both checks use the database clock SYSDATE, not the application clock.
        /// </summary>
        public static DataTable GetList(DBLib aDb, string aCodeLanguage)
        {
            string cmd = "SELECT L.IDLIST, L.NAME, L.CODE " +
                                "FROM RM_LIST L " +
                                "JOIN ID_FBR_SHOW F ON F.CODE = L.CODE AND F.IDLIST = L.IDLIST AND F.ISVALID = 'Y' " +
                                "WHERE L.IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = 'FBR_TYPE') " +
                                "AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO AND SYSDATE BETWEEN F.SHOWFROM AND F.SHOWTO " +
                                "ORDER BY L.CODE";

            DataTable dt = new DataTable();
            aDb.FillDataTable(dt, cmd, null);

            return dt;
        }

        /// <summary>
        /// Delegates to Admin_GetDetail, so it returns the whole entry rather than just its name,
        /// and it fails the same way when the id has no row.
        /// </summary>
        public static Forbearance GetNameById(DBLib aDb, long aId)
        {
            Forbearance ff = Admin_GetDetail(aDb, aId);
            return ff;
        }

        /// <summary>
        /// Builds the code filter choices: a leading ("ALL", "Vše") pair, then each distinct
        /// CODE/NAME pair of the group in code order, with no validity check. A code stored under
        /// two different names appears twice.
        /// </summary>
        public static List<KeyValuePair<string, string>> Admin_GetListForFilter(DBLib aDb)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

            string q = "SELECT DISTINCT CODE, NAME FROM RM_LIST WHERE IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = 'FBR_TYPE') ORDER BY CODE";

            DataTable dt = new DataTable();
            aDb.FillDataTable(dt, q, null);

            result.Add(new KeyValuePair<string, string>("ALL", "Vše"));

            foreach (DataRow row in dt.Rows)
            {
                result.Add(new KeyValuePair<string, string>(row["CODE"].ToString(), row["NAME"].ToString()));
            }

            return result;
        }

        /// <summary>
        /// Builds the SQL in two parts: cmd ends inside the LEFT JOIN's ON clause with a trailing
        /// AND, and whereStatement also ends with AND, so each validity case appends one condition
        /// to each part. The display condition limits only which show row joins, not which entries
        /// return. An entry without a matching show row still comes back, with SHOW_ESS 'N' and
        /// null ShowFrom/ShowTo.
        /// </summary>
        public static List<Forbearance> Admin_GetFilteredList(DBLib aDb, string aCode, long aValidityList, DateTime? aDate)
        { 
            string cmd = "SELECT L.*, DECODE(F.CODE, NULL, 'N', 'Y') SHOW_ESS, F.SHOWFROM, F.SHOWTO " +
                                "FROM RM_LIST L " +
                                "LEFT JOIN ID_FBR_SHOW F ON F.CODE = L.CODE AND F.IDLIST = L.IDLIST AND F.ISVALID = 'Y' AND ";
            string whereStatement = " WHERE L.IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = 'FBR_TYPE') AND ";

            ParameterCollection pc = new ParameterCollection(aDb);
            // "ALL" is the sentinel added by Admin_GetListForFilter; any other value restricts the
            // result to that single code.
            if (aCode != "ALL")
            {
                whereStatement += "L.CODE = @CODE AND ";
                pc.AddString("CODE", aCode);
            }

            switch (aValidityList)
            { 
                // Keeps entries whose validity contains the application's current time, and joins
                // only a display window that contains it too.
                case AdminCommon.VALIDITY_ONLY_VALID:
                    cmd += "@NOW BETWEEN F.SHOWFROM AND F.SHOWTO";
                    whereStatement += "@NOW BETWEEN L.VALIDFROM AND L.VALIDTO";
                    pc.AddDateTime("NOW", DateTime.Now);
                    break;
                // Keeps entries ending after now with a nonempty range, so both current and future
                // entries pass.
                case AdminCommon.VALIDITY_VALID_AND_FUTURE:
                    cmd += "@NOW < F.SHOWTO AND F.SHOWFROM < F.SHOWTO";
                    whereStatement += "@NOW < L.VALIDTO AND L.VALIDFROM < L.VALIDTO";
                    pc.AddDateTime("NOW", DateTime.Now);
                    break;
                // No date is bound here; only ranges where the start precedes the end pass.
                case AdminCommon.VALIDITY_ALL:
                    cmd += "F.SHOWFROM < F.SHOWTO";
                    whereStatement += "L.VALIDFROM < L.VALIDTO";
                    break;
                // Tests both ranges against the caller's date instead of now.
                case AdminCommon.VALIDITY_BY_DATE:
                    cmd += "@D BETWEEN F.SHOWFROM AND F.SHOWTO";
                    whereStatement += "@D BETWEEN L.VALIDFROM AND L.VALIDTO";
                    // aDate must have a value in this case, because casting a null DateTime?
                    // throws InvalidOperationException.
                    pc.AddDateTime("D", (DateTime)aDate);
                    break;
                default:
                    break;
            }

            whereStatement += " ORDER BY L.CODE, L.VALIDFROM, F.SHOWFROM";

            DataTable dt = new DataTable();
            aDb.FillDataTable(dt, cmd + whereStatement, pc);
            
            List<Forbearance> result = new List<Forbearance>();
           
            foreach (DataRow row in dt.Rows)
            {
                Forbearance f = new Forbearance();

                f.Id = Convert.ToInt64(row["IDLIST"]);
                f.ListCode = row["CODE"].ToString();
                f.ListName = row["NAME"].ToString();
                // Takes NAME after its first seven characters. SaveDetail stores NAME as ListCode
                // + " - " + Name, so for code "ABCD" and name "Fee" the stored value is "ABCD -
                // Fee" and the seventh index gives back "Fee".
                f.Name = row["NAME"].ToString().Substring(7);
                f.ValidFrom = Convert.ToDateTime(row["VALIDFROM"]);
                f.ValidTo = Convert.ToDateTime(row["VALIDTO"]);
                f.CreatedBy = row["CREATEDBY"].ToString();
                f.CreatedAt = Convert.ToDateTime(row["CREATEDAT"]);
                f.EditedBy = row["LASTLYEDITEDBY"].ToString();
                // A null LASTLYEDITEDAT leaves EditedAt at its default null; the display columns
                // below are handled the same way.
                if (row["LASTLYEDITEDAT"] != DBNull.Value)
                {
                    f.EditedAt = Convert.ToDateTime(row["LASTLYEDITEDAT"]);
                }
                // The query's DECODE yields 'N' only when no display row joined, so ShowEss is
                // true exactly when a valid show row matched.
                f.ShowEss = row["SHOW_ESS"].ToString() == "Y";
                if (row["SHOWFROM"] != DBNull.Value)
                {
                    f.ShowFrom = Convert.ToDateTime(row["SHOWFROM"]);
                }
                if (row["SHOWTO"] != DBNull.Value)
                {
                    f.ShowTo = Convert.ToDateTime(row["SHOWTO"]);
                }

                result.Add(f);
            }

            return result;
        }

        /// <summary>
        /// Loads one entry by IDLIST with no validity filter, so expired entries load too, and maps
        /// the row the same way Admin_GetFilteredList does.
        /// </summary>
        public static Forbearance Admin_GetDetail(DBLib aDb, long aId)
        {
            string cmd = "SELECT L.*, DECODE(F.CODE, NULL, 'N', 'Y') SHOW_ESS, F.SHOWFROM, F.SHOWTO " +
                                  "FROM RM_LIST L " +
                                  "LEFT JOIN ID_FBR_SHOW F ON F.CODE = L.CODE AND F.IDLIST = L.IDLIST AND F.ISVALID = 'Y' " +
                                  "WHERE L.IDLIST = @ID";
            ParameterCollection pc = new ParameterCollection(aDb);
            pc.AddLong("ID", aId);

            DataTable dt = new DataTable();
            aDb.FillDataTable(dt, cmd, pc);

            // Rows[0] throws IndexOutOfRangeException when no entry has this id. If several valid
            // display rows join, only the first is used.
            DataRow row = dt.Rows[0];

            Forbearance f = new Forbearance();

            f.Id = Convert.ToInt64(row["IDLIST"]);
            f.ListCode = row["CODE"].ToString();
            f.ListName = row["NAME"].ToString();
            f.Name = row["NAME"].ToString().Substring(7);
            f.ValidFrom = Convert.ToDateTime(row["VALIDFROM"]);
            f.ValidTo = Convert.ToDateTime(row["VALIDTO"]);
            f.CreatedBy = row["CREATEDBY"].ToString();
            f.CreatedAt = Convert.ToDateTime(row["CREATEDAT"]);
            f.EditedBy = row["LASTLYEDITEDBY"].ToString();
            if (row["LASTLYEDITEDAT"] != DBNull.Value)
            {
                f.EditedAt = Convert.ToDateTime(row["LASTLYEDITEDAT"]);
            }
            f.ShowEss = row["SHOW_ESS"].ToString() == "Y";
            if (row["SHOWFROM"] != DBNull.Value)
            {
                f.ShowFrom = Convert.ToDateTime(row["SHOWFROM"]);
            }
            if (row["SHOWTO"] != DBNull.Value)
            {
                f.ShowTo = Convert.ToDateTime(row["SHOWTO"]);
            }

            return f;
        }

        /// <summary>
        /// Writes the object in one transaction. With a null Id it inserts a new RM_LIST row and,
        /// if ShowEss is set, a display row. Otherwise it updates only what the Changed flags mark.
        /// </summary>
        public void SaveDetail(DBLib aDb, string aUser)
        {
            aDb.BeginTransaction();

            try
            {
                // One timestamp shared by every statement, so all rows touched in this call carry
                // the same audit time.
                DateTime now = DateTime.Now;

                if (Id != null)
                {
                    if (ValidFromChanged || ValidToChanged)
                    {
                        string cmd = "UPDATE RM_LIST SET VALIDFROM = @VFROM, VALIDTO = @VTO, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW " +
                                         "WHERE IDLIST = @ID";
                        ParameterCollection pc = new ParameterCollection(aDb);
                        pc.AddLong("ID", Id);
                        pc.AddDateTime("VFROM", ValidFrom);
                        pc.AddDateTime("VTO", ValidTo);
                        pc.AddDateTime("NOW", now);
                        pc.AddString("U", aUser);

                        aDb.ExecuteNonQuery(cmd, pc);
                    }
                      
                    // The old valid row is flagged 'N' and stamped rather than deleted, which
                    // keeps it as history. Invalidating first means rows written here leave at
                    // most one valid display row per entry.
                    if (ShowEssChanged)
                    {
                        // invalidate current and save new value
                        string cmd = "UPDATE ID_FBR_SHOW SET ISVALID = 'N', LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW " +
                                         "WHERE CODE = @CODE AND IDLIST = @IDL AND ISVALID = 'Y'";
                        ParameterCollection pc = new ParameterCollection(aDb);
                        pc.AddString("CODE", ListCode);
                        pc.AddLong("IDL", Id);
                        pc.AddDateTime("NOW", now);
                        pc.AddString("U", aUser);

                        aDb.ExecuteNonQuery(cmd, pc);

                        // When ShowEss was switched off, the invalidation above is the whole
                        // change and no new row is written.
                        if (ShowEss)
                        {
                            cmd = "INSERT INTO ID_FBR_SHOW (IDSHOW, CODE, IDLIST, SHOWFROM, SHOWTO, CREATEDBY, CREATEDAT, ISVALID) " +
                                         "VALUES (ID_FBR_SHOW_SEQ.NEXTVAL, @CODE, @IDL, @SFROM, @STO, @U, @NOW, 'Y')";
                            pc = new ParameterCollection(aDb);
                            pc.AddString("CODE", ListCode);
                            pc.AddLong("IDL", Id);
                            pc.AddDateTime("SFROM", ShowFrom);
                            pc.AddDateTime("STO", ShowTo);
                            pc.AddDateTime("NOW", now);
                            pc.AddString("U", aUser);

                            aDb.ExecuteNonQuery(cmd, pc);
                        }
                    }
                }
                else
                { 
                    // Taking the sequence value first lets the same new id serve as IDLIST in
                    // RM_LIST and in the display row inserted below.
                    string cmd = "SELECT RM_LIST_SEQ.NEXTVAL FROM DUAL";
                    ParameterCollection pc = new ParameterCollection(aDb);
                    long next = aDb.GetLongResult(cmd, pc);

                    cmd = "INSERT INTO RM_LIST (IDLIST, IDLISTGROUP, CODE, NAME, NAMEENG, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) " +
                                    "VALUES (@IDNEXT, (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = 'FBR_TYPE'), @CODE, @NAME, @NAME, @VFROM, @VTO, @U, @NOW)";
                    pc = new ParameterCollection(aDb);
                    pc.AddLong("IDNEXT", next);
                    pc.AddString("CODE", ListCode);
                    // NAME and NAMEENG both get "ListCode - Name", the form the loaders later
                    // split with Substring(7).
                    pc.AddString("NAME", ListCode + " - " + Name);
                    pc.AddDateTime("VFROM", ValidFrom);
                    pc.AddDateTime("VTO", ValidTo);
                    pc.AddDateTime("NOW", now);
                    pc.AddString("U", aUser);

                    aDb.ExecuteNonQuery(cmd, pc);

                    if (ShowEss)
                    {
                        cmd = "INSERT INTO ID_FBR_SHOW (IDSHOW, CODE, IDLIST, SHOWFROM, SHOWTO, CREATEDBY, CREATEDAT, ISVALID) " +
                                     "VALUES (ID_FBR_SHOW_SEQ.NEXTVAL, @CODE, @IDL, @SFROM, @STO, @U, @NOW, 'Y')";
                        pc = new ParameterCollection(aDb);
                        pc.AddString("CODE", ListCode);
                        pc.AddLong("IDL", next);
                        pc.AddDateTime("SFROM", ShowFrom);
                        pc.AddDateTime("STO", ShowTo);
                        pc.AddDateTime("NOW", now);
                        pc.AddString("U", aUser);

                        aDb.ExecuteNonQuery(cmd, pc);
                    }
                }
                
                // Reached only when every statement succeeded, so the entry and its display row
                // commit together.
                aDb.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Logs, rolls back, then rethrows with "throw;" so the caller gets the original
                // exception and stack trace.
                log.Error(ex);
                aDb.RollbackTransaction();
                throw;
            }
        }
    }
}
