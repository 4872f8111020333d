/*
 * Reads and writes partner records in RM_PARTNER and its address, contact, identity-card, detail
 * and extension tables through DBLib, and synchronizes a Partner object from an external source
 * into them. Each public method builds a ParameterCollection with named @ placeholders, runs one
 * or more SQL statements or package calls, and logs failures through the static log field; most of
 * them then rethrow. SavePartnerFromSd drives the synchronization. CanUpdatePartner and
 * CheckPartnerCardsAndContacts decide whether anything differs, then the package procedure,
 * SavePartnerAddresses, SavePartnerCards and SavePartnerContacts write the data, and the same
 * checks run again to verify the write. Addresses and contacts are versioned by VALIDFROM/VALIDTO:
 * a change closes the current row one second before now and inserts a new open-ended row, while
 * cards are updated in place or flagged OBSOLETE.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web.Mail;
using System.Web.Services.Description;
using cz.belletix.db;
using NORSATIX.Isor.Common.Services.Code;
using System.Xml.Linq;
using System.Xml.XPath;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Common.Utils.Interfaces;


namespace NORSATIX.Isor.Common.Services
{
    /// <summary>
    /// Manipulation with partner
    /// </summary>
    public class IsrPartner
    {
        /// <summary>
        /// Gets partner name
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's ID</param>
        /// <returns>Partner name</returns>
        public static string GetPartnerName(DBLib db, long idPartner)
        {
            // The display name is chosen in SQL. Types 1 and 3 use NAME. Type 4 repeats the same
            // choice on IDPARTNERTYPE2. Every other type joins SURNAME and FIRSTNAME1 with a
            // space. For example, a type 4 row with IDPARTNERTYPE2 = 2, SURNAME 'A' and FIRSTNAME1
            // 'B' falls through both DECODEs and gives 'A B'.
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);

                DataTable dt = new DataTable();
                
                // FillDataTable loads the single computed column into dt, and only PARTNERNAME is
                // read back.
                db.FillDataTable(dt,

                    @"SELECT DECODE(IDPARTNERTYPE, 1, NAME, 3, NAME, 4, DECODE(IDPARTNERTYPE2, 1, NAME, 3, NAME, SURNAME || ' ' || FIRSTNAME1), SURNAME || ' ' || FIRSTNAME1) PARTNERNAME " + 
                    @"FROM RM_PARTNER WHERE IDPARTNER = @IDP", pars);

                // An unknown ID yields an empty string rather than null or an exception, and a
                // NULL PARTNERNAME also becomes an empty string because DBNull.ToString returns
                // one.
                return (dt.Rows.Count == 0) ? string.Empty : dt.Rows[0]["PARTNERNAME"].ToString(); 
            }
            catch (Exception ex)
            {
                // Logs the ID with the full exception, then uses a bare throw so the original
                // stack trace is kept and the caller still sees the failure; most methods below
                // follow this pattern.
                log.ErrorFormat("GetPartnerName() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets partner detail row
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's ID</param>
        /// <returns>Partner detail DataRow</returns>
        public static DataRow GetPartner(DBLib db, long idPartner)
        {
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);

                DataTable dt = new DataTable();

                // The LEFT JOIN keeps the partner row even when no RM_PARTNEREX row exists, in
                // which case the extension columns come back as DBNull.
                db.FillDataTable(dt,

                    @"SELECT * FROM RM_PARTNER P LEFT JOIN RM_PARTNEREX X ON X.IDPARTNER = P.IDPARTNER WHERE P.IDPARTNER = @IDP", pars);

                // There is no fallback for a missing partner. With zero rows, Rows[0] throws
                // IndexOutOfRangeException, which the catch logs and rethrows, so callers must
                // pass an existing ID.
                return dt.Rows[0];
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetPartner() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets datatable with partner's addresses
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's ID</param>
        /// <returns>Partner's addresses</returns>
        public static DataTable GetPartnerAddresses(DBLib db, long idPartner)
        {
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);
                // NOW comes from the application clock, not the database clock. It keeps only rows
                // whose inclusive VALIDFROM..VALIDTO window contains it. Because
                // SavePartnerAddresses ends an old version one second before its replacement
                // starts, versions written by this class do not overlap at any instant.
                pars.AddDateTime("NOW", DateTime.Now);

                DataTable dt = new DataTable();

                db.FillDataTable(dt,

                    @"SELECT * FROM RM_PARTNER_ADDRESS P WHERE P.IDPARTNER = @IDP AND @NOW BETWEEN P.VALIDFROM AND P.VALIDTO", pars);

                // The returned snapshot is also the baseline that SavePartnerAddresses matches by
                // ADDRESSTYPE and closes rows from.
                return dt;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetPartnerAddresses() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets datatable with partner's contacts
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's ID</param>
        /// <returns>Partner's contacts</returns>
        public static DataTable GetPartnerContacts(DBLib db, long idPartner)
        {
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);
                pars.AddDateTime("NOW", DateTime.Now);

                DataTable dt = new DataTable();

                db.FillDataTable(dt,

                    @"SELECT * FROM RM_PARTNERCONTACT P WHERE P.IDPARTNER = @IDP AND @NOW BETWEEN P.VALIDFROM AND P.VALIDTO", pars);

                // The returned snapshot is the baseline for SavePartnerContacts and for the
                // contact half of CheckPartnerCardsAndContacts, both of which match rows by
                // SD_CONTACTTYPE.
                return dt;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetPartnerContacts() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets partner info row
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's ID</param>
        /// <returns>Partner info DataRow</returns>
        public static DataRow GetPartnerInfo(DBLib db, long idPartner)
        {
            // TYPE and TYPECODE resolve the effective type: IDPARTNERTYPE2 for type 4 rows,
            // otherwise IDPARTNERTYPE, and TYPECODE looks that ID up in RM_PARTNERTYPE.
            // HASPARTNERSUCCESOR and ISPARTNEROBSOLETE turn NULL into 'N' and any value into 'Y';
            // DECODE treats two NULLs as equal, which is why DECODE(x, NULL, ...) works here.
            // Readers must use the column names exactly as spelled. The legal form is LEFT JOINed,
            // so LEGALFORM is NULL when none is set.
            string sql = @"SELECT DECODE(P.IDPARTNERTYPE, 1, P.NAME, 3, P.NAME, 4, DECODE(P.IDPARTNERTYPE2, 1, P.NAME, 3, P.NAME, P.SURNAME || ' ' || P.FIRSTNAME1), P.SURNAME || ' ' || P.FIRSTNAME1) NAME, 
								P.IDENTNUMBER, 
								P.IDENTIFICATIONNUMBER,
								DECODE(P.IDPARTNERTYPE, 4, P.IDPARTNERTYPE2, P.IDPARTNERTYPE) TYPE,
								LF.NAME LEGALFORM, P.IDPARTNER_SUCCESSOR, P.FUSION_ACCEPTEDAT,
								DECODE(P.IDPARTNER_SUCCESSOR, NULL, 'N', 'Y') HASPARTNERSUCCESOR,
								DECODE(P.FUSION_ACCEPTEDAT, NULL, 'N', 'Y') ISPARTNEROBSOLETE,
								(SELECT CODE FROM RM_PARTNERTYPE WHERE IDPARTNERTYPE = DECODE(P.IDPARTNERTYPE, 4, P.IDPARTNERTYPE2, P.IDPARTNERTYPE)) TYPECODE 
								FROM RM_PARTNER P
								LEFT JOIN RM_LEGALFORM LF ON LF.IDLEGALFORM = P.IDLEGALFORM
								WHERE P.IDPARTNER = @IDP";

            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);

                DataTable dt = new DataTable();

                db.FillDataTable(dt, sql, pars);

                // As in GetPartner, a missing partner makes Rows[0] throw, and the exception is
                // logged and rethrown.
                return dt.Rows[0];
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetPartnerInfo() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets partner detaul row
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's ID</param>
        /// <returns>Partner detail DataRow</returns>
        public static DataRow GetPartnerDetail(DBLib db, long idPartner)
        {
            // Unlike the other readers, this method has no try/catch, so database errors reach the
            // caller without a log entry. Here the ID placeholder is named IDPARTNER instead of
            // IDP; it only has to match this statement.
            ParameterCollection pars = new ParameterCollection(db);
            pars.AddLong("IDPARTNER", idPartner);
            pars.AddDateTime("NOW", DateTime.Now);

            DataTable dt = db.GetDataTable(
                @"SELECT PD.IDPARTNER, PD.REGISTR_SMLUV
								 FROM RM_PARTNERDETAIL PD
								 WHERE PD.IDPARTNER = @IDPARTNER AND @NOW BETWEEN PD.VALIDFROM AND PD.VALIDTO", pars);

            // Returns the first detail row valid at NOW, or null when none is valid. With no ORDER
            // BY, the database decides which row comes first when windows overlap.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        /// <summary>
        ///     Gets partner's confirmability date
        /// </summary>s
        /// <param name="Db">Database instance </param>
        /// <param name="IdPartner">Partner's ID </param>
        /// <returns> Fusion accepted at </returns>
        public static DateTime? GetPartnerFusionAcceptedAt(DBLib db, long idPartner)
        {
            // Starts as null, so both a missing partner and a NULL FUSION_ACCEPTEDAT produce null.
            DateTime? fusionAcceptedAt = null;

            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);

                DataTable dt = new DataTable();

                db.FillDataTable(dt,

                    @"SELECT FUSION_ACCEPTEDAT
										FROM RM_PARTNER
										WHERE IDPARTNER = @IDP", pars);
                // A DBNull value becomes an empty string through ToString, so IsNullOrEmpty
                // filters out the NULL column. Otherwise the date is converted back from its
                // string form using the current culture.
                if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0]["FUSION_ACCEPTEDAT"].ToString()))
                {
                    fusionAcceptedAt = Convert.ToDateTime(dt.Rows[0]["FUSION_ACCEPTEDAT"].ToString());
                }
                return fusionAcceptedAt;

            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetPartnerFusionAcceptedAt() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                throw;
            }
        }

        /// <summary>
        ///    Saves partner's confirmability
        /// </summary>
        /// <param name="Db">Database instance</param>
        /// <param name="idPartner">Partner's ID </param>
        /// <param name="aUser">User to be set as an confirmer</param>
        public static void SavePartnerFusionAccepted(DBLib db, long idPartner, string aUser)
        {
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);
                pars.AddDateTime("NOW", DateTime.Now);
                pars.AddString("U", aUser);
              
                // Stamps the acceptance with the application's current time and the given user,
                // which GetPartnerFusionAcceptedAt and GetPartnerInfo's ISPARTNEROBSOLETE then
                // read. Calling it again overwrites the earlier time and user. An unknown ID
                // updates zero rows without error.
                db.ExecuteNonQuery(@"UPDATE RM_PARTNER SET FUSION_ACCEPTEDAT = @NOW, FUSION_ACCEPTEDBY = @U WHERE IDPARTNER = @IDP", pars);
              
            }
            catch (Exception ex)
            {
                log.ErrorFormat("SavePartnerFusionAccepted() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets partner's SD timestamp
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's ID</param>
        /// <returns>partner's SD timestamp or null on failure</returns>
        public static DateTime? GetPartnerSdTimestamp(DBLib db, long idPartner)
        {
            // Unlike most methods here, failures are logged and swallowed: any exception,
            // including a database error, returns null instead of propagating.
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddLong("IDP", idPartner);

                // If the column is NULL and the value comes back as DBNull, Convert.ToDateTime
                // throws InvalidCastException, which the catch turns into null. A plain null
                // object would instead convert to DateTime.MinValue.
                return Convert.ToDateTime(db.GetObject("SELECT LAST_UPDATE_SD FROM RM_PARTNER WHERE IDPARTNER = @IDP", pars));
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetPartnerSDTimestamp() failed. Partner ID: {0}, exception: {1}", idPartner, ex);
                return null;
            }
        }

        /// <summary>
        /// Tries to find corresponding partner
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idSubjectDirectory">If Subject Directory, unique identifier from the ext. system, otherwise null</param>
        /// <returns>partner's ID or MIN if not found</returns>
        public static long GetMappedPartner(DBLib db, string idSubjectDirectory)
        {
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddString("IDSD", idSubjectDirectory);

                DataTable dt = new DataTable();
                // Several partners may carry the same CODE, and ordering by CREATEDAT descending
                // makes the newest one win. CreateFromSd and MapFromSd both write the external
                // identifier into CODE, which is the column this lookup matches.
                db.FillDataTable(dt, @"SELECT * FROM RM_PARTNER WHERE CODE = @IDSD ORDER BY CREATEDAT DESC", pars);


                if (dt.Rows.Count == 0)
                {
                    // long.MinValue is the not-found result of this lookup and the two FindPartner
                    // methods, so callers test for it rather than for null or 0.
                    return long.MinValue;
                }

                return Convert.ToInt64(dt.Rows[0]["IDPARTNER"]);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("GetMappedPartner() failed. ID Subject directory: {0}, exception: {1}", idSubjectDirectory, ex);
                throw;
            }
        }

        /// <summary>
        /// Tries to get partner ID part by identification number
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="identNumber">Identification number</param>
        /// <returns>partner's ID or MIN if not found</returns>
        public static long FindPartnerByIdentNumber(DBLib db, string identNumber)
        {
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddString("IDENT", identNumber);

                DataTable dt = new DataTable();
                // LTRIM(x, '0') strips leading zeros on both sides, so '00123' and '123' match. A
                // value made only of zeros trims to NULL, and NULL never compares equal, so such
                // input finds nothing.
                db.FillDataTable(dt,

                    @"SELECT * FROM RM_PARTNER WHERE LTRIM(IDENTNUMBER, '0') = LTRIM(@IDENT, '0')", pars);

                // With no ORDER BY, when several partners match, the first row the database
                // returns supplies the ID.
                if (dt.Rows.Count == 0)
                {
                    return long.MinValue;
                }

                return Convert.ToInt64(dt.Rows[0]["IDPARTNER"]);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("FindPartnerByIdentNumber() failed. IdentNumber: {0}, exception: {1}", identNumber, ex);
                throw;
            }
        }

        /// <summary>
        /// Tries to get partner ID part by identification number only if the partner isn't mapped to SubjectDirectory
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="identNumber">Identification number</param>
        /// <param name="subjectType">Subject type (1 - PO, 2 - FO)</param>
        /// <returns>partner's ID or MIN if not found</returns>
        public static long FindUnmappedPartnerByIdentNumber(DBLib db, string identNumber, int subjectType)
        {
            try
            {
                // subjectType 1 matches IDENTNUMBER with leading zeros trimmed on both sides. Any
                // other value matches IDENTIFICATIONNUMBER against the input with only the input
                // trimmed. Both variants skip IDPARTNERTYPE 4, the type that CreateFromSd and
                // MapFromSd assign, so partners already mapped are not returned. MapFromSd
                // likewise writes IDENTIFICATIONNUMBER only for type 2.
                string sql = (subjectType == 1 ?
                    @"SELECT * FROM RM_PARTNER WHERE LTRIM(IDENTNUMBER, '0') = LTRIM(@IDENT, '0') AND IDPARTNERTYPE <> 4" :
                    @"SELECT * FROM RM_PARTNER WHERE IDENTIFICATIONNUMBER = LTRIM(@IDENT, '0') AND IDPARTNERTYPE <> 4");

                ParameterCollection pars = new ParameterCollection(db);
                pars.AddString("IDENT", identNumber);

                DataTable dt = new DataTable();
                db.FillDataTable(dt, sql, pars);

                if (dt.Rows.Count == 0)
                {
                    return long.MinValue;
                }

                return Convert.ToInt64(dt.Rows[0]["IDPARTNER"]);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("FindUnmappedPartnerByIdentNumber() failed. Identification: {0}, exception: {1}", identNumber, ex);
                throw;
            }
        }

        /// <summary>
        /// Creates new partner from the external system
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idSd">SubjectDirectory's identifier</param>
        /// <param name="name">partner's name</param>
        /// <param name="surname">partner's surname</param>
        /// <param name="forename">partner's forename</param>
        /// <param name="ident">SubjectDirectory's identifier</param>
        /// <param name="type">Subject type (1 - PO, 2 - FO, 3 - PP, 4 - FP)</param>
        /// <param name="user">User performing creation</param>
        /// <returns>Created partner's identifier</returns>
        public static long CreateFromSd(DBLib db, string idSd, string name, string surname, string forename,
                                            string ident, int type, string user)
        {
            string sql = @"SELECT RM_PARTNER_SEQ.NEXTVAL FROM DUAL";
            // The ID is drawn from RM_PARTNER_SEQ before any insert so it can key both the
            // RM_PARTNER and RM_PARTNEREX rows. This call sits outside the try, so a sequence
            // failure propagates without a log entry, and a later failure leaves the drawn number
            // unused.
            long idp = db.GetLongResult(sql, null);

            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                // Type 2 stores surname and forename, puts ident into IDENTIFICATIONNUMBER and
                // sets IDPARTNERTYPE2 = 2. Every other type puts ident into IDENTNUMBER with
                // IDPARTNERTYPE2 = 1. IDPARTNERTYPE is 4 in both cases, so the DECODEs in
                // GetPartnerName and GetPartnerInfo resolve the name and type through
                // IDPARTNERTYPE2.
                if (type == 2)
                {
                    // NAME is filled from name in this branch as well, though GetPartnerName shows
                    // SURNAME FIRSTNAME1 for such a row because IDPARTNERTYPE2 is 2.
                    sql = @"INSERT INTO RM_PARTNER (IDPARTNER,  IDPARTNERTYPE, NAME, SURNAME, FIRSTNAME1, IDENTIFICATIONNUMBER, CODE, NOTE, SYSPARTNER, CREATEDBY,  CREATEDAT, ISTESTPARTNER, IDPARTNERTYPE2) VALUES (@IDP, 4, @NAM, @SURN, @FIRN, @ICNUMBER, @COD, @NOTS, 'N', @USR, SYSDATE, 'N', 2)";
                    pars.AddString("SURN", surname);
                    pars.AddString("FIRN", forename);
                }
                else
                {
                    sql = @"INSERT INTO RM_PARTNER (IDPARTNER,  IDPARTNERTYPE, NAME, IDENTNUMBER, CODE, NOTE, SYSPARTNER, CREATEDBY,  CREATEDAT, ISTESTPARTNER, IDPARTNERTYPE2) VALUES (@IDP, 4, @NAM, @ICNUMBER, @COD, @NOTS, 'N', @USR, SYSDATE, 'N', 1)";
                }
                pars.AddString("COD", idSd);
                // NOTE records the external identifier, and MapFromSd appends its own marker to
                // NOTE instead of replacing it.
                pars.AddString("NOTS", "Automatically created by SubjectDirectory reflex (IDSD=" + idSd + ")");
                pars.AddString("NAM", name);
                pars.AddString("ICNUMBER", ident);
                pars.AddString("USR", user);
                pars.AddLong("IDP", idp);
                db.ExecuteNonQuery(sql, pars);

                // to save idpartnerWm to _EX table
                pars = new ParameterCollection(db);
                // Every partner created here also gets an RM_PARTNEREX row under the same ID, so
                // GetPartner's LEFT JOIN finds an extension row. The two inserts are separate
                // statements; whether they commit together depends on the transaction state of db.
                sql = @"INSERT INTO RM_PARTNEREX (IDPARTNER) VALUES (@ID)";
                pars.AddLong("ID", idp);
                db.ExecuteNonQuery(sql, pars);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("CreateFromSd() failed. ID SD: {0}, exception: {1}", idSd, ex);
                throw;
            }

            // Reached only after both inserts succeed; on failure the exception is rethrown and no
            // ID is returned.
            return idp;
        }

        /// <summary>
        /// Updates existing partner from the external system
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="idPartner">Partner's identifier</param>
        /// <param name="idSd">SubjectDirectory's identifier</param>
        /// <param name="name">partner's name</param>
        /// <param name="ident">SubjectDirectory's identifier</param>
        /// <param name="type">Subject type (1 - PO, 2 - FO, 3 - PP, 4 - FP)</param>
        /// <param name="user">User performing creation</param>
        /// <returns>Mapped partner's identifier</returns>
        public static long MapFromSd(DBLib db, long idPartner, string idSd, string name,
                                             string ident, int type, string user)
        {
            // The SET list is built with String.Format. {0} adds 'NAME = @NAM, ' only for a
            // non-empty name, so an empty name keeps the stored NAME. {1} picks
            // IDENTIFICATIONNUMBER for type 2 and IDENTNUMBER otherwise. For name 'X' and type 1
            // the text reads '... IDPARTNERTYPE = 4, NAME = @NAM, IDENTNUMBER = @ICNUMBER, ...'.
            // SET expressions see the old row, so the previous type moves into IDPARTNERTYPE2
            // before IDPARTNERTYPE becomes 4. A null name throws before the try.
            string sql = String.Format(
                @"UPDATE RM_PARTNER SET IDPARTNERTYPE2 = IDPARTNERTYPE, IDPARTNERTYPE = 4, {0}{1} = @ICNUMBER, CODE = @COD, NOTE = NOTE || @NOTS, LASTLYEDITEDBY = @USR, LASTLYEDITEDAT = SYSDATE WHERE IDPARTNER = @IDP",
                (name.Length > 0 ? "NAME = @NAM, " : ""),
                (type == 2 ? "IDENTIFICATIONNUMBER" : "IDENTNUMBER"));
            try
            {
                ParameterCollection pars = new ParameterCollection(db);
                pars.AddString("COD", idSd);
                // NOTE || @NOTS appends, so each mapping adds another marker after any note
                // already stored.
                pars.AddString("NOTS", "/Mapped as SubjectDirectory reflex (IDSD=" + idSd + ")");
                // NAM is bound only when {0} put its placeholder into the SQL, which keeps the
                // parameters in step with the text.
                if (name.Length > 0)
                    pars.AddString("NAM", name);
                pars.AddString("ICNUMBER", ident);
                pars.AddString("USR", user);
                pars.AddLong("IDP", idPartner);
                // One UPDATE performs the whole mapping, so the type change, identifier, CODE and
                // NOTE change together.
                db.ExecuteNonQuery(sql, pars);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("MapFromSd() failed. ID SD: {0}, exception: {1}", idSd, ex);
                throw;
            }

            // Returns the ID it was given; an ID matching no row updates nothing and still returns
            // normally.
            return idPartner;
        }

        /// <summary>
        /// Updates exist or inserts new partner from/abot the external system
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="partner">Partner from SD</param>
        /// <param name="user">User performing creation</param>
        /// <returns>0 if nothing changed, 1 if saved, -1 on failure</returns>
        public static long SavePartnerFromSd(DBLib db, Partner partner, IUserIdentity user, bool isBatchUpdate)
        {
            // Receives the package's output message; a non-empty value aborts the save.
            string error = string.Empty;

            try
            {
                // A counter above 0 means the block needs saving. CanUpdatePartner returns
                // whatever the package function computes, and CheckPartnerCardsAndContacts returns
                // only 0 or 1.
                long partnerChanged = isBatchUpdate ? 1 : 0;
                long pcCardsContactsChanged = isBatchUpdate ? 1 : 0;
                
                // In batch mode both checks are skipped and both counters start at 1, so the
                // partner is saved (and verified) without comparing first.
                if (!isBatchUpdate)
                {
                    partnerChanged = CanUpdatePartner(db, partner, user.ShortName);

                    pcCardsContactsChanged = CheckPartnerCardsAndContacts(db, partner);
                }

                // Only when both checks report no difference does the method return 0 without
                // writing anything.
                if (partnerChanged == 0 && pcCardsContactsChanged == 0)
                {
                    return 0;
                }

             
                log.InfoFormat("SD partner (ID {0}) synchronization - saving partner to DB.", partner.IdPartner);

                // The partner block (package procedure, addresses and re-check) and the
                // cards-and-contacts block below are decided separately, so either can run alone.
                if (partnerChanged > 0)
                {
                    ParameterCollection pars = new ParameterCollection(db);
                    pars.AddLong("IDP", partner.IdPartner);
                    pars.AddString("NAM", partner.Name);
                    // IdSubject and IdSiebel are bound as strings through ToString, the same way
                    // CanUpdatePartner binds them, so both package routines see equal values.
                    pars.AddString("IDSD", partner.IdSubject.ToString());
                    pars.AddString("PARTT", partner.Type);
                    pars.AddString("IDENT", partner.IdentNumber);
                    pars.AddString("IDENTIFICATION", partner.IdentificationNumber);
                    pars.AddString("TAXIDENT", partner.TaxIdentNumber);
                    // Nullable fields are bound as DBNull.Value when empty so the database
                    // receives NULL. IdPartnerSuccessor has no null form, and a value of 0 or less
                    // is sent as NULL.
                    if (partner.IdLegalForm.HasValue)
                    {
                        pars.AddLong("IDLF", partner.IdLegalForm.Value);
                    }
                    else
                    {
                        pars.Add("IDLF", DBNull.Value);
                    }
                    pars.AddString("FORN", partner.Forename);
                    pars.AddString("SURN", partner.Surname);
                    pars.AddString("TITLB", partner.TitleBefore);
                    pars.AddString("TITLA", partner.TitleAfter);
                    if (partner.IdCountry.HasValue)
                    {
                        pars.AddLong("IDC", partner.IdCountry.Value);
                    }
                    else
                    {
                        pars.Add("IDC", DBNull.Value);
                    }
                    pars.AddString("SEX", partner.Sex);
                    pars.AddDateTime("BDT", partner.BirthDate);
                    pars.AddString("BPL", partner.BirthPlace);
                    // ResidencyAddress and, further down, Register are dereferenced directly, so a
                    // Partner reaching this block needs both set.
                    pars.AddString("COUNTRY", partner.ResidencyAddress.Country);

                    // The save receives both the user's short name and numeric ID, while
                    // CanUpdatePartner gets only the short name.
                    pars.AddString("UserName", user.ShortName);
                    pars.AddLong("UserId", user.IdUser);

                    pars.AddString("MIDAS", partner.MIDAS);
                    pars.AddString("TS", partner.TS);
                    pars.AddString("SBL", partner.IdSiebel.ToString());
                    pars.AddString("EMAIL", partner.PrefferedEmailAddress);
                    pars.AddString("FAX", partner.PrefferedFaxNumber);
                    pars.AddString("LLN", partner.PrefferedLandlineNumber);
                    pars.AddString("MOBIL", partner.PrefferedMobileNumber);
                    pars.AddString("REGNR", partner.Register.RegNr);
                    pars.AddString("REGO", partner.Register.O);
                    pars.AddString("REGSZ", partner.Register.Sz);
                    pars.AddString("LEI", partner.LEI);
                    if (partner.IdPartnerSuccessor>0)
                    {
                        pars.AddLong("IDSUCC", partner.IdPartnerSuccessor);
                    }
                    else
                    {
                        pars.Add("IDSUCC", DBNull.Value);
                    }
                    if (partner.GamsClient.HasValue)
                    {
                        pars.AddLong("GamsClient", partner.GamsClient.Value);
                    }
                    else
                    {
                        pars.Add("GamsClient", DBNull.Value);
                    }
                    pars.AddString("Pam", partner.Pam);
                    pars.AddString("PamUnit", partner.PamUnit);
                    if (partner.PamRbCz.HasValue)
                    {
                        pars.AddLong("PamRbCz", partner.PamRbCz.Value);
                    }
                    else
                    {
                        pars.Add("PamRbCz", DBNull.Value);
                    }
                    pars.AddString("Gics", partner.Gics);
                    if (partner.Coconut.HasValue)
                    {
                        pars.AddLong("Coconut", partner.Coconut.Value);
                    }
                    else
                    {
                        pars.Add("Coconut", DBNull.Value);
                    }
                    pars.AddString("Crs", partner.Crs);

                    // Sales Officers
                    Action<string> AddEmployeeInfo = (type) =>
                                                         {
                                                             // For each care type the lambda binds five
                                                             // parameters named from GetSqlParamaterName plus a
                                                             // suffix. A prefix P gives PIdUser, PType, PCode,
                                                             // PName and PEmail. When PartnerCareItems is null or
                                                             // has no item of that type, all five are bound as
                                                             // DBNull, so every placeholder in the call always
                                                             // has a value. Only the first item of each type is
                                                             // used.
                                                             EmployeeInfo employee = null;
                                                             if (partner.PartnerCareItems != null)
                                                             {
                                                                 employee =
                                                                     partner.PartnerCareItems.FirstOrDefault(
                                                                         p => p.Type == type);
                                                             }
                                                             // The three prefixes returned for the types below
                                                             // must match the @PpTrader..., @PpRiskWorker... and
                                                             // @PpAnalyst... placeholder groups in the package
                                                             // call.
                                                             string sqlPramaterName = EmployeeInfo.GetSqlParamaterName(type);
                                                             string idUserSqlParameter = sqlPramaterName + "IdUser";
                                                             string typeSqlParameter = sqlPramaterName + "Type";
                                                             string codeSqlParameter = sqlPramaterName + "Code";
                                                             string nameSqlParameter = sqlPramaterName + "Name";
                                                             string emailSqlParameter = sqlPramaterName + "Email";

                                                             if (employee != null)
                                                             {
                                                                 pars.AddLong(idUserSqlParameter, employee.IdUser);
                                                                 pars.AddString(typeSqlParameter, employee.Type);
                                                                 pars.AddString(codeSqlParameter, employee.Code);
                                                                 pars.AddString(nameSqlParameter, employee.Name);
                                                                 pars.AddString(emailSqlParameter, employee.Email);
                                                             }
                                                             else
                                                             {
                                                                 pars.Add(idUserSqlParameter, DBNull.Value);
                                                                 pars.Add(typeSqlParameter, DBNull.Value);
                                                                 pars.Add(codeSqlParameter, DBNull.Value);
                                                                 pars.Add(nameSqlParameter, DBNull.Value);
                                                                 pars.Add(emailSqlParameter, DBNull.Value);
                                                             }
                                                         };

                    // The three calls add fifteen parameters in total, and a Partner without care
                    // items still supplies all of them as NULL.
                    AddEmployeeInfo("PrimaryCare.Business");
                    AddEmployeeInfo("PrimaryCare.RiskManager");
                    AddEmployeeInfo("PrimaryCare.RiskAnalyst");

                    pars.AddString("Rating", partner.Rating);
                    pars.AddString("RatingModel", partner.RatingModel);
                    pars.AddDateTime("RatingApprovalDate", partner.RatingApprovalDate);
                    pars.AddString("CountryOfRisk", partner.CountryOfRisk);
                    // Booleans are sent as 'Y'/'N' strings, the same encoding CanUpdatePartner
                    // uses, so the comparison and the save agree.
                    pars.AddString("FinInst", partner.FinInstitution ? "Y" : "N");
                    // BATCH passes the mode to the procedure as 1 or 0. The C# side skips only the
                    // pre-checks in batch mode; the verification after saving still runs.
                    pars.AddInt("BATCH", isBatchUpdate ? 1 : 0);
                    pars.AddString("RegistrSmluv", partner.RegistrSmluv ? "Y" : "N");
                    pars.AddDateTime("NOW", DateTime.Now);

                    // Error is added with the current empty text, then switched to Output with
                    // room for 2000 characters so the procedure can write a message back into
                    // p.Value.
                    DbParameter p = pars.AddString("Error", error);
                    p.Direction = ParameterDirection.Output;
                    p.Size = 2000;

                    // The third argument is a literal empty string in the same position where
                    // CanUpdatePartner passes one, so both routines get an identical leading
                    // argument list.
                    db.ExecuteNonQuery(
                        @"BEGIN RM_Partner_pkg.SavePartnerFromSD(@IDP, @NAM, '', @IDSD, @PARTT, @IDENT, @IDENTIFICATION, @TAXIDENT, @IDLF, @FORN, @SURN, @TITLB, @TITLA, @IDC, @SEX, @BDT, @BPL, 
									@COUNTRY, @UserName, @UserId, @MIDAS, @TS, @SBL, @EMAIL, @FAX, @LLN, @MOBIL, @REGNR, @REGO, @REGSZ, @LEI, @IDSUCC, 
				  @GamsClient, @Pam, @PamUnit, @PamRbCz, @Gics, @Coconut, @Crs, @PpTraderIdUser, @PpTraderType, @PpTraderCode, @PpTraderName, @PpTraderEmail, 
				  @PpRiskWorkerIdUser, @PpRiskWorkerType, @PpRiskWorkerCode, @PpRiskWorkerName, @PpRiskWorkerEmail, @PpAnalystIdUser, @PpAnalystType, @PpAnalystCode, @PpAnalystName, @PpAnalystEmail,
				  @Rating, @RatingModel, @RatingApprovalDate, @CountryOfRisk, @FinInst, @BATCH, @RegistrSmluv, @NOW, @Error); END;", pars);
                     // After the call p.Value holds the procedure's message; null or DBNull leaves
                     // error empty.
                     if (p.Value != null && p.Value != DBNull.Value)
                        error = (string)p.Value;

                     // A non-empty message becomes an ApplicationException, which the outer catch
                     // logs and turns into -1. In that case addresses and later steps are not
                     // saved.
                     if (! string.IsNullOrEmpty(error))
                         throw new ApplicationException(error);

                    // Addresses are written after the package call and before the re-check,
                    // because CanUpdatePartner also receives the address XML and must compare
                    // against the stored addresses.
                    SavePartnerAddresses(db, partner, user.ShortName);

                    // Verification runs the same comparison on the data just written. A result
                    // still above 0 means the database differs from the input, and that is treated
                    // as a failed save.
                    partnerChanged = CanUpdatePartner(db, partner, user.ShortName);

                    if (partnerChanged > 0)
                    {
                        throw new ApplicationException("Nepodařilo se uložit detail partnera - neznámá chyba");
                    }
                }

                if (pcCardsContactsChanged > 0)
                {

                    // Cards are saved before contacts. A failure in either propagates to the outer
                    // catch, and contacts are not saved when cards fail.
                    SavePartnerCards(db, partner, user.ShortName);
                    SavePartnerContacts(db, partner, user.ShortName);
               
                    // The re-check reads back what was just written, so a difference reported here
                    // means the stored cards or contacts still differ from the input.
                    pcCardsContactsChanged = CheckPartnerCardsAndContacts(db, partner);

                    if (pcCardsContactsChanged > 0)
                    {
                        throw new ApplicationException("Nepodařilo se uložit karty a kontakty - neznámá chyba");
                    }

                }


              
            }
            catch (Exception ex)
            {
                // Every failure, including the ApplicationExceptions above, is logged and reported
                // as -1 instead of being rethrown, so callers must check the return value. Writes
                // done before the failure are not undone here.
                log.ErrorFormat("SavePartnerFromSd() failed. Partner ID: {0}, exception: {1}", partner.IdPartner, ex);
                return -1;
            }

            // 1 means at least one block was written and passed its verification.
            return 1;
        }

        /// <summary>
        /// Check if partner which is part of new or updated agreement is set in partner detail as partner who already signed limit agreement - signed partner effective as of date is compared to partners present in agreement 
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="aIdFolder">ID of folder containing agreement to be checked </param>
        /// <returns>True if there is any discrepancy between partners in agreement and signed partners</returns>
        public static bool ExistInSignedPartnersRS(DBLib db, int aIdFolder)
        {

            // Finds the 'C_LIM' item of a non-cancelled 'C_OLI/001' document in the folder. The
            // query does not restrict the result to one row, and GetLongResult reads it as a
            // single long.
            string sql = @"SELECT DI.IDDOCUMENTITEM 
								 FROM RM_DOCINFOLDER DF 
								 JOIN RM_DOCUMENT D ON (DF.IDDOCUMENT = D.IDDOCUMENT) 
								 JOIN RM_DOCUMENTTYPE DT ON (D.IDDOCUMENTTYPE = DT.IDDOCUMENTTYPE AND DT.CODE = 'C_OLI/001') 
								 JOIN RM_DOCUMENTSTATETYPE DS ON (D.IDDOCUMENTSTATETYPE = DS.IDDOCUMENTSTATETYPE AND DS.CODE <> 'CANCELED') 
								 JOIN RM_DOCUMENTITEM DI ON (DI.IDDOCUMENT = D.IDDOCUMENT)
								 JOIN RM_DOCUMENTITEMTYPE DIT ON (DIT.IDDOCUMENTITEMTYPE = DI.IDDOCUMENTITEMTYPE AND DIT.CODE = 'C_LIM')
								 WHERE DF.IDFOLDER = @ID";


            ParameterCollection pars = new ParameterCollection(db);
            pars.AddLong("ID", aIdFolder);
            long iddi = db.GetLongResult(sql, pars);


            // The count is the number of currently valid type-2 relations of the item that have
            // no currently valid signed detail row. The result is true whenever that count is
            // above 0.
            sql = @"SELECT COUNT(1)
								  FROM ID_CORPLIMITPARTNERREL R 
								  LEFT JOIN RM_PARTNERDETAIL PD ON (PD.IDPARTNER = R.IDPARTNER AND @NOW BETWEEN PD.VALIDFROM AND PD.VALIDTO AND PD.REGISTR_SMLUV = 'Y') 
								  WHERE R.IDDOCUMENTITEM = @IDDI 
										AND R.IDCORPLIMITPARTNERRELTYPE = 2 
										AND @NOW BETWEEN R.VALIDFROM AND R.VALIDTO 
										AND PD.IDPARTNER IS NULL";


            pars = new ParameterCollection(db);
            // The second query reuses that item ID, and a single NOW applies to both the
            // relation's validity window and the detail row's.
            pars.AddLong("IDDI", iddi);
            pars.AddDateTime("NOW", DateTime.Now);

            // The LEFT JOIN with PD.IDPARTNER IS NULL keeps only relations whose partner lacks
            // such a detail. For three valid relations where two partners have a valid 'Y' detail,
            // the count is 1 and the method returns true.
            return (db.GetLongResult(sql, pars) > 0);
        }

        #region Partner compare

        /// <summary>
        /// Binds the partner fields used by the save, plus the address XML of the residency type
        /// and nine mail types. The package function RM_Partner_pkg.CanUpdatePartner then compares
        /// them with the database. SavePartnerFromSd treats a result above 0 as 'differs, must
        /// save' and 0 as identical, both before and after saving. Only IdUser is sent for each
        /// care item, so changes to its type, code, name or email are outside this comparison.
        /// </summary>
        private static long CanUpdatePartner(DBLib db, Partner partner, string user)
        {
          
            log.InfoFormat("SD partner (ID {0}) synchronization - can update partner check.", partner.IdPartner);

            ParameterCollection pars = new ParameterCollection(db);
            pars.AddLong("IDP", partner.IdPartner);
            pars.AddString("NAM", partner.Name);
            pars.AddString("IDSD", partner.IdSubject.ToString());
            pars.AddString("PARTT", partner.Type);
            pars.AddString("IDENT", partner.IdentNumber);
            pars.AddString("IDENTIFICATION", partner.IdentificationNumber);
            pars.AddString("TAXIDENT", partner.TaxIdentNumber);

            if (partner.IdLegalForm.HasValue)
            {
                pars.AddLong("IDLF", partner.IdLegalForm.Value);
            }
            else
            {
                pars.Add("IDLF", DBNull.Value);
            }
            pars.AddString("FORN", partner.Forename);
            pars.AddString("SURN", partner.Surname);
            pars.AddString("TITLB", partner.TitleBefore);
            pars.AddString("TITLA", partner.TitleAfter);
            if (partner.IdCountry.HasValue)
            {    pars.AddLong("IDC", partner.IdCountry.Value);
            }
            else
            {
                pars.AddLong("IDC", DBNull.Value);
            }
            
            pars.AddString("SEX", partner.Sex);
            pars.AddDateTime("BDT", partner.BirthDate);
            pars.AddString("BPL", partner.BirthPlace);
            pars.AddString("COUNTRY", partner.ResidencyAddress.Country);
            // The user goes in as U here, while the save binds UserName and UserId.
            pars.AddString("U", user);
            pars.AddString("MIDAS", partner.MIDAS);
            pars.AddString("TS", partner.TS);
            pars.AddString("SBL", partner.IdSiebel.ToString());
            pars.AddString("EMAIL", partner.PrefferedEmailAddress);
            pars.AddString("FAX", partner.PrefferedFaxNumber);
            pars.AddString("LLN", partner.PrefferedLandlineNumber);
            pars.AddString("MOBIL", partner.PrefferedMobileNumber);
            pars.AddString("REGNR", partner.Register.RegNr);
            pars.AddString("REGO", partner.Register.O);
            pars.AddString("REGSZ", partner.Register.Sz);
            pars.AddString("LEI", partner.LEI);
            if (partner.IdPartnerSuccessor>0)
            {
                pars.AddLong("IDSUCC", partner.IdPartnerSuccessor);
            }
            else
            {
                pars.Add("IDSUCC", DBNull.Value);
            }
            pars.AddLong("GamsClient", partner.GamsClient);
            pars.AddString("Pam", partner.Pam);
            pars.AddString("PamUnit", partner.PamUnit);
            pars.AddLong("PamRbCz", partner.PamRbCz);
            pars.AddString("Gics", partner.Gics);
            pars.AddLong("Coconut", partner.Coconut);
            pars.AddString("Crs", partner.Crs);

            
            Action<string> AddEmployeeInfo = (type) =>
                                                 {
                                                     EmployeeInfo employee = null;
                                                     if (partner.PartnerCareItems != null)
                                                     {
                                                         employee = partner.PartnerCareItems.FirstOrDefault(p => p.Type == type);
                                                     }
                                                     string sqlPramaterName = EmployeeInfo.GetSqlParamaterName(type);
                                                     string idUserSqlParameter = sqlPramaterName + "IdUser";

                                                     if (employee != null)
                                                     {
                                                         pars.AddLong(idUserSqlParameter, employee.IdUser);
                                                     }
                                                     else
                                                     {
                                                         pars.Add(idUserSqlParameter, DBNull.Value);
                                                     }
                                                 };

            AddEmployeeInfo("PrimaryCare.Business");
            AddEmployeeInfo("PrimaryCare.RiskManager");
            AddEmployeeInfo("PrimaryCare.RiskAnalyst");

            pars.AddString("Rating", partner.Rating);
            pars.AddString("RatingModel", partner.RatingModel);
            pars.AddDateTime("RatingApprovalDate", partner.RatingApprovalDate);
            pars.AddString("CountryOfRisk", partner.CountryOfRisk);
            pars.AddString("FinInst", partner.FinInstitution ? "Y" : "N");
            pars.AddString("RegistrSmluv", partner.RegistrSmluv ? "Y" : "N");


            // AddrCnt lets the function see addresses added or removed. Each AddrX parameter
            // carries the XML of the first address of one type.
            pars.AddLong("AddrCnt", partner.Addresses.Count);
            pars.AddString("AddrR", partner.Addresses.Where(a => a.AddressType == "RESIDENCY").FirstOrDefault().AddressXml);
            pars.AddString("Addr1", partner.Addresses.Where(a => a.AddressType == "MAIL1").FirstOrDefault().AddressXml);
            pars.AddString("Addr2", partner.Addresses.Where(a => a.AddressType == "MAIL2").FirstOrDefault().AddressXml);
            pars.AddString("Addr3", partner.Addresses.Where(a => a.AddressType == "MAIL3").FirstOrDefault().AddressXml);
            pars.AddString("Addr4", partner.Addresses.Where(a => a.AddressType == "MAIL4").FirstOrDefault().AddressXml);
            pars.AddString("Addr5", partner.Addresses.Where(a => a.AddressType == "MAIL5").FirstOrDefault().AddressXml);
            pars.AddString("Addr6", partner.Addresses.Where(a => a.AddressType == "MAIL6").FirstOrDefault().AddressXml);
            pars.AddString("Addr7", partner.Addresses.Where(a => a.AddressType == "MAIL7").FirstOrDefault().AddressXml);
            pars.AddString("Addr8", partner.Addresses.Where(a => a.AddressType == "MAIL8").FirstOrDefault().AddressXml);
            pars.AddString("Addr9", partner.Addresses.Where(a => a.AddressType == "MAIL9").FirstOrDefault().AddressXml); 
            
            // NOW is taken here for the function's validity checks, independently of the
            // timestamps the save uses.
            pars.AddDateTime("NOW", DateTime.Now);

            // The function is called through SELECT ... FROM DUAL so that its return value comes
            // back as a single long.
            return db.GetLongResult(@"SELECT RM_Partner_pkg.CanUpdatePartner(@IDP, @NAM, '', @IDSD, @PARTT, @IDENT, @IDENTIFICATION, @TAXIDENT, @IDLF, @FORN, @SURN, @TITLB, @TITLA, @IDC, @SEX, @BDT, @BPL, 
									@COUNTRY, @U, @MIDAS, @TS, @SBL, @EMAIL, @FAX, @LLN, @MOBIL, @REGNR, @REGO, @REGSZ, @LEI, @IDSUCC,
									@GamsClient, @Pam, @PamUnit, @PamRbCz, @Gics, @Coconut, @Crs, @PpTraderIdUser, @PpRiskWorkerIdUser, @PpAnalystIdUser,
									@Rating, @RatingModel, @RatingApprovalDate, @CountryOfRisk, @FinInst, @RegistrSmluv,
									@AddrCnt, @AddrR, @Addr1, @Addr2, @Addr3, @Addr4, @Addr5, @Addr6, @Addr7, @Addr8, @Addr9, @NOW
							) FROM DUAL", pars);
        }


        /// <summary>
        /// Reconciles partner.Addresses with the currently valid RM_PARTNER_ADDRESS rows, matched
        /// by ADDRESSTYPE. A type missing in the database is inserted. A type whose XML differs is
        /// closed and re-inserted. An unchanged type is left alone, and a stored type no longer in
        /// the list is closed. Only ADDRESSXML is compared, so a change confined to the street,
        /// city or flag columns creates no new version.
        /// </summary>
        private static void SavePartnerAddresses(DBLib db, Partner partner, string user)
        {
            // nactu aktualni
            DataTable d = GetPartnerAddresses(db, partner.IdPartner);
            ParameterCollection pars;

            try
            {
                foreach (Address a in partner.Addresses)
                {
                    try
                    {
                        // DataTable.Select filters the snapshot loaded before the loop, so rows
                        // inserted during the loop are not seen. When several stored rows share a
                        // type, only dra[0] is compared and closed.
                        DataRow[] dra = d.Select("ADDRESSTYPE = '" + a.AddressType + "'");
                        if (dra.Length == 0)
                        {
                            //vlozim
                            pars = new ParameterCollection(db);
                            pars.AddDateTime("NOW", DateTime.Now);
                            pars.AddString("U", user);
                            pars.AddLong("IDP", partner.IdPartner);
                            pars.AddString("XML", a.AddressXml);
                            pars.AddString("ADT", a.AddressType);
                            // PREF is 'Y' or an empty string here, whereas contacts use 'Y'/'N'.
                            pars.AddString("PREF", a.PrefferedFlag ? "Y" : "");
                            pars.AddString("ADSEE", a.AddressSee);
                            pars.AddString("STREET", a.Street);
                            pars.AddString("HN", a.Nr);
                            pars.AddString("CITY", a.City);
                            pars.AddString("ZIP", a.Zip);
                            pars.AddString("CC", a.Country);
                            pars.AddString("ADI", a.AdditionalInfo);
                            // A new version starts at NOW and stays open until a far-future
                            // VALIDTO, so GetPartnerAddresses returns it until it is closed.
                            db.ExecuteNonQuery(@"INSERT INTO RM_PARTNER_ADDRESS (IDPARTNERADDRESS, IDPARTNER, ADDRESSXML, ADDRESSTYPE, PREFFERED, ADDRESSSEE, STREET, HOUSENUMBER, CITY, POSTALCODE, COUNTRYCODE, ADDITIONALINFO, 
					VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) VALUES (RM_PARTNER_ADDRESS_SEQ.NEXTVAL, @IDP, @XML, @ADT, @PREF, @ADSEE, @STREET, @HN, @CITY, @ZIP, @CC, @ADI, 
					@NOW, TO_DATE('1.1.2999','DD.MM.YYYY'), @U, @NOW)", pars);
                        }
                        else if (!a.AddressXml.Equals(dra[0]["ADDRESSXML"].ToString()))
                        {
                            //aktualizuju - nejdriv ukoncim soucasnou
                            pars = new ParameterCollection(db);
                            pars.AddDateTime("NOW", DateTime.Now);
                            // The old version ends one second before now and the new one starts at
                            // now, so the BETWEEN filters never see both at once. For now =
                            // 10:00:00, the old row ends at 09:59:59.
                            pars.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                            pars.AddLong("ID", dra[0]["IDPARTNERADDRESS"]);
                            pars.AddString("U", user);
                            // Versions are closed by shortening VALIDTO and never deleted, so past
                            // addresses stay in the table.
                            db.ExecuteNonQuery(@"UPDATE RM_PARTNER_ADDRESS SET VALIDTO = @BEFORESEC, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDPARTNERADDRESS = @ID", pars);
                            // a pak vlozim
                            pars = new ParameterCollection(db);
                            pars.AddDateTime("NOW", DateTime.Now);
                            pars.AddString("U", user);
                            pars.AddLong("IDP", partner.IdPartner);
                            pars.AddString("XML", a.AddressXml);
                            pars.AddString("ADT", a.AddressType);
                            pars.AddString("PREF", a.PrefferedFlag ? "Y" : "");
                            pars.AddString("ADSEE", a.AddressSee);
                            pars.AddString("STREET", a.Street);
                            pars.AddString("HN", a.Nr);
                            pars.AddString("CITY", a.City);
                            pars.AddString("ZIP", a.Zip);
                            pars.AddString("CC", a.Country);
                            pars.AddString("ADI", a.AdditionalInfo);
                            db.ExecuteNonQuery(@"INSERT INTO RM_PARTNER_ADDRESS (IDPARTNERADDRESS, IDPARTNER, ADDRESSXML, ADDRESSTYPE, PREFFERED, ADDRESSSEE, STREET, HOUSENUMBER, CITY, POSTALCODE, COUNTRYCODE, ADDITIONALINFO, 
					VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) VALUES (RM_PARTNER_ADDRESS_SEQ.NEXTVAL, @IDP, @XML, @ADT, @PREF, @ADSEE, @STREET, @HN, @CITY, @ZIP, @CC, @ADI, 
					@NOW, TO_DATE('1.1.2999','DD.MM.YYYY'), @U, @NOW)", pars);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the type and XML of the failing address and rethrows, which stops
                        // the loop; addresses already processed stay written.
                        log.ErrorFormat("SavePartnerAddresses() INSERT/UPDATE failed. Partner ID: {0}, AddressType: {1}, exception: {2} \n{3} \n{4}", partner.IdPartner, a.AddressType, ex.Message, a.AddressXml, ex.ToString());
                        throw;
                    }

                }
            }
            catch (Exception ex)
            {
                // The outer catch adds a second log entry for the same failure before rethrowing.
                log.ErrorFormat("SavePartnerAddresses() AllContacts is null. Partner ID: {0}, Exception: {1}", partner.IdPartner, ex.ToString());
                throw;
            }

            // uzavru adresy, ktere uz v SD nejsou
            foreach (DataRow row in d.Rows)
            {
                try
                {
                    // The close pass walks the snapshot from before the loop. A type that was
                    // replaced above is still in the list, so it is skipped here; its old row was
                    // already closed. Only stored types absent from the list are closed.
                    if (partner.Addresses.Exists(x => x.AddressType == row["ADDRESSTYPE"].ToString()))
                        continue;

                    pars = new ParameterCollection(db);
                    pars.AddDateTime("NOW", DateTime.Now);
                    pars.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                    pars.AddLong("ID", row["IDPARTNERADDRESS"]);
                    pars.AddString("U", user);
                    db.ExecuteNonQuery(@"UPDATE RM_PARTNER_ADDRESS SET VALIDTO = @BEFORESEC, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDPARTNERADDRESS = @ID", pars);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("SavePartnerAddresses() DELETE failed. Partner ID: {0}, Exception: {1}", partner.IdPartner, ex.ToString());
                    throw;
                }
            }
        }

        /// <summary>
        /// Applies the same reconcile pattern as SavePartnerAddresses to AllContacts and
        /// RM_PARTNERCONTACT, with SD_CONTACTTYPE as the key. A stored contact counts as changed
        /// when EqualsContact reports a difference, so a change in IsorPreferredFlag alone never
        /// creates a new version. Closed rows end one second before now, and replacements run to
        /// the far-future VALIDTO.
        /// </summary>
        private static void SavePartnerContacts(DBLib db, Partner partner, string user)
        {

            

            // nactu aktualni
            DataTable d = GetPartnerContacts(db, partner.IdPartner);
            ParameterCollection pars;

            try
            {

              
                

                

                // If AllContacts is null, the foreach throws NullReferenceException, which the
                // outer catch logs and rethrows.
                foreach (Contact c in partner.AllContacts)
                {
                    try
                    {
                        DataRow[] dra = d.Select("SD_CONTACTTYPE = '" + c.ContactType + "'");

                        if (dra.Length == 0)
                        {
                            //vlozim
                            pars = new ParameterCollection(db);
                            pars.AddDateTime("NOW", DateTime.Now);
                            pars.AddString("U", user);
                            pars.AddLong("IDP", partner.IdPartner);
                            // MediumType is stored in IDPARTNERCONTACTTYPE, the column
                            // EqualsContact reads back as an int.
                            pars.AddLong("IDCT", c.MediumType);
                            pars.AddString("SDCT", c.ContactType);
                            pars.AddString("SDNAM", c.ContactName);
                            pars.AddString("SDVAL", c.ContactValue);
                            pars.AddString("UND", c.UndeliverableFlag ? "Y" : "N");
                            pars.AddString("PREFF", c.SiebelPreferredFlag ? "Y" : "N");
                            // PREFFERED_ISOR is written from the input on every insert and new
                            // version, even though the comparison ignores it.
                            pars.AddString("PREFFI", c.IsorPreferredFlag ? "Y" : "N");
                            db.ExecuteNonQuery(
                            @"INSERT INTO RM_PARTNERCONTACT (IDPARTNERCONTACT, IDPARTNER, IDPARTNERCONTACTTYPE, SD_CONTACTTYPE, CONTACTNAME, CONTACTVALUE, 
																					UNDELIVERABLE, PREFFERED_SIEBEL, PREFFERED_ISOR, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
									VALUES (RM_PARTNERCONTACT_SEQ.NEXTVAL, @IDP, @IDCT, @SDCT, @SDNAM, @SDVAL, 
																						@UND, @PREFF, @PREFFI, @NOW, TO_DATE('1.1.2999','DD.MM.YYYY'), @U, @NOW)", pars);
                        }
                        else if (!EqualsContact(c, dra[0]))
                        {
                            //aktualizuju - nejdriv ukoncim soucasnou
                            pars = new ParameterCollection(db);
                            pars.AddDateTime("NOW", DateTime.Now);
                            pars.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                            pars.AddLong("ID", dra[0]["IDPARTNERCONTACT"]);
                            pars.AddString("U", user);
                            db.ExecuteNonQuery(@"UPDATE RM_PARTNERCONTACT SET VALIDTO = @BEFORESEC, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDPARTNERCONTACT = @ID", pars);
                            // a pak vlozim
                            pars = new ParameterCollection(db);
                            pars.AddDateTime("NOW", DateTime.Now);
                            pars.AddString("U", user);
                            pars.AddLong("IDP", partner.IdPartner);
                            pars.AddLong("IDCT", c.MediumType);
                            pars.AddString("SDCT", c.ContactType);
                            pars.AddString("SDNAM", c.ContactName);
                            pars.AddString("SDVAL", c.ContactValue);
                            pars.AddString("UND", c.UndeliverableFlag ? "Y" : "N");
                            pars.AddString("PREFF", c.SiebelPreferredFlag ? "Y" : "N");
                            pars.AddString("PREFFI", c.IsorPreferredFlag ? "Y" : "N");
                            db.ExecuteNonQuery(@"INSERT INTO RM_PARTNERCONTACT (IDPARTNERCONTACT, IDPARTNER, IDPARTNERCONTACTTYPE, SD_CONTACTTYPE, CONTACTNAME, CONTACTVALUE, 
																					UNDELIVERABLE, PREFFERED_SIEBEL, PREFFERED_ISOR, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
									VALUES (RM_PARTNERCONTACT_SEQ.NEXTVAL, @IDP, @IDCT, @SDCT, @SDNAM, @SDVAL, 
																						@UND, @PREFF, @PREFFI, @NOW, TO_DATE('1.1.2999','DD.MM.YYYY'), @U, @NOW)", pars);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("SavePartnerContacts() INSERT/UPDATE failed. Partner ID: {0}, ContactType: {1}, exception: {2}", partner.IdPartner, c.ContactType, ex);
                        throw;
                    }

                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("SavePartnerContacts() AllContacts is null. Partner ID: {0}, Exception: {1}", partner.IdPartner, ex);
                throw;
            }

            // uzavru kontakty, ktere uz v SD nejsou
            foreach (DataRow row in d.Rows)
            {
                try
                {
                    // Contacts are matched by type only, so every stored row whose SD_CONTACTTYPE
                    // is still present in the list stays open.
                    if (partner.AllContacts.Exists(x => x.ContactType == row["SD_CONTACTTYPE"].ToString()))
                        continue;

                    pars = new ParameterCollection(db);
                    pars.AddDateTime("NOW", DateTime.Now);
                    pars.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                    pars.AddLong("ID", row["IDPARTNERCONTACT"]);
                    pars.AddString("U", user);
                    db.ExecuteNonQuery(@"UPDATE RM_PARTNERCONTACT SET VALIDTO = @BEFORESEC, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDPARTNERCONTACT = @ID", pars);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("SavePartnerContacts() DELETE failed. Partner ID: {0}, Exception: {1}", partner.IdPartner, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Unlike addresses and contacts, identity cards are not versioned. A card found by
        /// CARDIDENTIFIER is updated in place, a new identifier is inserted, and a stored
        /// identifier missing from the list is marked OBSOLETE = 'Y'. Only rows with OBSOLETE NULL
        /// are loaded, so an obsolete card is never revived; a card returning with the same
        /// identifier gets a new row.
        /// </summary>
        private static void SavePartnerCards(DBLib db, Partner partner, string user)
        {
            // nactu aktualne platne
            ParameterCollection pars = new ParameterCollection(db);
            DataTable dpc = new DataTable();

            try
            {
                pars.AddLong("IDP", partner.IdPartner);
                db.FillDataTable(dpc,

                    @"SELECT C.IDPARTNERIDENTCARD, C.CARDIDENTIFIER, C.CARDISSUER, C.VALIDFROM, C.VALIDTO, CT.CODE
								FROM RM_PARTNERIDENTCARD C 
								JOIN RM_PARTNERIDENTCARDTYPE CT ON CT.IDPARTNERIDENTCARDTYPE = C.IDPARTNERIDENTCARDTYPE
								WHERE C.IDPARTNER = @IDP AND C.OBSOLETE IS NULL", pars);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("SavePartnerCards() SELECT failed. Partner ID: {0}, exception: {1}", partner.IdPartner, ex);
                throw;
            }



            try
            {
                // projde
                foreach (IdentityDocument card in partner.IdentityDocument)
                {
                    try
                    {
                        // pars is rebuilt for each card, with fresh NOW and U, and the other
                        // parameters depend on the branch taken.
                        pars = new ParameterCollection(db);
                        pars.AddDateTime("NOW", DateTime.Now);
                        pars.AddString("U", user);

                        // Stored cards are matched by identifier only. A change of type, issuer or
                        // dates updates the same row, while a changed identifier produces an
                        // insert plus an OBSOLETE mark on the old row.
                        DataRow[] dpcd = dpc.Select("CARDIDENTIFIER='" + card.Identifier + "'");
                        if (dpcd.Length == 0)
                        {
                            // nemam v DB podobnou kartu - vkladam novou
                            pars.AddLong("IDP", partner.IdPartner);
                            pars.AddString("CT", card.DocumentType);
                            pars.AddString("CIF", card.Identifier);
                            pars.AddString("CIS", card.Issuer);
                            pars.AddDateTime("CVF", card.ValidFrom);
                            pars.AddDateTime("CVT", card.ValidTo);
                            // The type ID is resolved in SQL from the card's DocumentType code. A
                            // code absent from RM_PARTNERIDENTCARDTYPE makes the scalar subquery
                            // yield NULL.
                            db.ExecuteNonQuery(
                                @"INSERT INTO RM_PARTNERIDENTCARD (IDPARTNERIDENTCARD, IDPARTNER, IDPARTNERIDENTCARDTYPE, CARDIDENTIFIER, CARDISSUER, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
									VALUES (RM_PARTNERIDENTCARD_SEQ.NEXTVAL, @IDP, (SELECT IDPARTNERIDENTCARDTYPE FROM RM_PARTNERIDENTCARDTYPE WHERE CODE = @CT), 
											@CIF, @CIS, @CVF, @CVT, @U, @NOW)", pars);
                        }
                        else
                        {
                            // v DB je podobna karta - update
                            pars.AddLong("ID", dpcd[0]["IDPARTNERIDENTCARD"]);
                            pars.AddString("CT", card.DocumentType);
                            pars.AddString("CIF", card.Identifier);
                            pars.AddString("CIS", card.Issuer);
                            pars.AddDateTime("CVF", card.ValidFrom);
                            pars.AddDateTime("CVT", card.ValidTo);
                            // Every field is overwritten even when it already matches, because
                            // this method runs whenever the cards-and-contacts counter is above 0.
                            db.ExecuteNonQuery(@"UPDATE RM_PARTNERIDENTCARD SET CARDIDENTIFIER = @CIF, CARDISSUER = @CIS, VALIDFROM = @CVF, VALIDTO = @CVT, 
									IDPARTNERIDENTCARDTYPE = (SELECT IDPARTNERIDENTCARDTYPE FROM RM_PARTNERIDENTCARDTYPE WHERE CODE = @CT), 
									LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDPARTNERIDENTCARD = @ID", pars);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("SavePartnerCards() INSERT/UPDATE failed. Partner ID: {0}, Ident: {1}, exception: {2}", partner.IdPartner, card.Identifier, ex);
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("SavePartnerCards() IdentityDocument is null. Partner ID: {0}, Exception: {1}", partner.IdPartner, ex);
                throw;
            }

            // uzavru karty, ktere uz v SD nejsou
            foreach (DataRow row in dpc.Rows)
            {
                try
                {
                    if (partner.IdentityDocument.Exists(x => x.Identifier == row["CARDIDENTIFIER"].ToString()))
                        continue;
            
                    pars = new ParameterCollection(db);
                    pars.AddDateTime("NOW", DateTime.Now);
                    pars.AddString("U", user);
                    pars.AddLong("ID", row["IDPARTNERIDENTCARD"]);
                    // OBSOLETE = 'Y' hides the card from the SELECT in this method and in
                    // CheckPartnerCardsAndContacts.
                    db.ExecuteNonQuery(@"UPDATE RM_PARTNERIDENTCARD SET OBSOLETE = 'Y', LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDPARTNERIDENTCARD = @ID", pars);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("SavePartnerCards() DELETE failed. Partner ID: {0}, Exception: {1}", partner.IdPartner, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns 1 at the first difference between the input and the stored data, and 0 when all
        /// cards and contacts match. Cards are checked first: the count, then for each identifier
        /// the type code, issuer and both validity dates. Contacts are then compared by count and,
        /// per SD_CONTACTTYPE, by EqualsContact.
        /// </summary>
        private static long CheckPartnerCardsAndContacts(DBLib db, Partner partner)
        {
            ParameterCollection pars;
            DataTable dpc = new DataTable();

            try
            {
                pars = new ParameterCollection(db);
                pars.AddLong("IDP", partner.IdPartner);
                db.FillDataTable(dpc,

                    @"SELECT C.CARDIDENTIFIER, C.CARDISSUER, C.VALIDFROM, C.VALIDTO, CT.CODE
								FROM RM_PARTNERIDENTCARD C 
								JOIN RM_PARTNERIDENTCARDTYPE CT ON CT.IDPARTNERIDENTCARDTYPE = C.IDPARTNERIDENTCARDTYPE
								WHERE C.IDPARTNER = @IDP AND C.OBSOLETE IS NULL", pars);

                // A count mismatch short-circuits: with three stored cards and two in the list the
                // result is 1 without examining content. A null list counts as different even when
                // no cards are stored.
                if (partner.IdentityDocument == null || dpc.Rows.Count != partner.IdentityDocument.Count)
                {
                    return 1;
                }
                foreach (IdentityDocument card in partner.IdentityDocument)
                {
                    // Equal counts plus a match for every identifier mean the two sets agree
                    // whenever identifiers are unique on both sides.
                    DataRow[] dpcd = dpc.Select(String.Format("CARDIDENTIFIER='{0}'", card.Identifier));
                    if (dpcd.Length == 0)
                    {
                        return 1;
                    }
                    // The type is compared by its CODE against DocumentType, the same code
                    // SavePartnerCards resolves on insert and update.
                    if (! dpcd[0]["CODE"].ToString().Equals(card.DocumentType))
                    {
                        return 1;
                    }
                    if (! dpcd[0]["CARDISSUER"].ToString().Equals(card.Issuer))
                    {
                        return 1;
                    }
                    // DateTime.Equals compares ticks, so a stored date and an input that differ by
                    // any fraction of a second count as different.
                    if (! Convert.ToDateTime(dpcd[0]["VALIDFROM"]).Equals(card.ValidFrom))
                    {
                        return 1;
                    }
                    if (! Convert.ToDateTime(dpcd[0]["VALIDTO"]).Equals(card.ValidTo))
                    {
                        return 1;
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("CheckPartnerCardsAndContacts() failed. Partner ID: {0}, exception: {1}", partner.IdPartner, ex);
                throw;
            }
            

            // Contacts come from GetPartnerContacts, so only rows valid at this moment take part.
            // This part lies outside the try, so its errors propagate without the log entry.
            dpc = GetPartnerContacts(db, partner.IdPartner);
            // AllContacts is dereferenced here, and a count mismatch returns 1 immediately.
            if (dpc.Rows.Count != partner.AllContacts.Count)
            {
                return 1;
            }

            foreach (Contact c in partner.AllContacts)
            {
                DataRow[] dpcd = dpc.Select("SD_CONTACTTYPE = '" + c.ContactType + "'");

                // The first contact whose type is missing in the database, or whose fields differ,
                // returns 1.
                if (dpcd.Length == 0 || !EqualsContact(c, dpcd[0]))
                {
                    return 1;
                }
            }

            // 0 tells SavePartnerFromSd that cards and contacts need no saving.
            return 0;
        }

        /// <summary>
        /// Compares a Contact with a stored RM_PARTNERCONTACT row field by field and returns false
        /// at the first difference. Stored flags are text, so only an exact 'Y' counts as true,
        /// while 'N', NULL and anything else count as false. Strings use ordinal equality, and a
        /// null ContactName or ContactValue in the input differs from a NULL column, which ToString
        /// turns into an empty string.
        /// </summary>
        private static bool EqualsContact(Contact contact, DataRow saved)
        {
            // Convert.ToInt32 on a NULL IDPARTNERCONTACTTYPE throws InvalidCastException rather
            // than returning false.
            if (contact.MediumType != Convert.ToInt32(saved["IDPARTNERCONTACTTYPE"]))
            {
                return false;
            }
            if (contact.ContactType != saved["SD_CONTACTTYPE"].ToString())
            {
                return false;
            }
            if (contact.ContactName != saved["CONTACTNAME"].ToString())
            {
                return false;
            }
            if (contact.ContactValue != saved["CONTACTVALUE"].ToString())
            {
                return false;
            }
            // SavePartnerContacts writes UNDELIVERABLE and PREFFERED_SIEBEL as 'Y'/'N', which this
            // conversion reads back.
            if (contact.UndeliverableFlag != (saved["UNDELIVERABLE"].ToString() == "Y"))
            {
                return false;
            }
            if (contact.SiebelPreferredFlag != (saved["PREFFERED_SIEBEL"].ToString() == "Y"))
            {
                return false;
            }
            // IsorPreferredFlag is kept as is at ISOR and is not compared

            return true;
        }

        #endregion //Partner compare
        #region Private elements

        /// <summary>
        /// The logger is named after the SubjectDirectory type rather than this class, so every
        /// entry from these methods appears under that name. Being static readonly, it is shared by
        /// all methods and created when the class is initialized.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SubjectDirectory));

        #endregion //Private elements
    }
}
