/*
 * Loads, creates and changes a credit-tool folder and its numbered document versions, stored in
 * RM_* tables and reached through the DBLib connection. A public constructor or a static factory
 * runs Load, which reads the folder row, then one document version (the active one unless an id is
 * given), then any linked analysis folder. The public methods then write back through the private
 * helpers. Folder states, document states, user roles and document links are kept as dated rows:
 * the current row is ended one second before now, and a new row is inserted that stays valid until
 * a far-future date. Each write method calls BeginTransaction and commits or rolls back only when
 * that call returned true.
 */
using System;
using System.Collections.Generic;
using cz.belletix.db;
using NORSATIX.Isor.Common.DatabaseConnections;

namespace NORSATIX.Isor.CreditTool.Data
{
    /// <summary>
    /// Holds one folder together with one chosen document version. Most properties are read-only
    /// and are filled only by Load or the save methods; Name and Note can be set, and Save writes
    /// them when the folder already exists.
    /// </summary>
    public class CT_Folder : BaseEntity
    {
        #region Constants

        /// <summary>
        /// Folder state codes, matched against RM_FOLDERSTATETYPE.CODE. SetFolderState looks each
        /// code up and throws if no row has it.
        /// </summary>
        public const string STATECODE_INPROCESS = "INPROCESS";
        public const string STATECODE_CANCELED = "CANCELED";
        public const string STATECODE_AUTHORIZED = "AUTHORIZED";
        public const string STATECODE_REJECTED_TO_COMPLETE = "REJTOCOMP";
        public const string STATECODE_REJECTED_TO_REVISION = "REJTOREVI";
        public const string STATECODE_SEND_TO_ANALYSIS = "SENDTOANA";
        public const string STATECODE_CLOSE_WITH_ANALYSIS = "CLOSEWANA";
        public const string STATECODE_CLOSE_WITHOUT_ANALYSIS = "CLOSEWOANA";

        /// <summary>
        /// Folder type code written by Save into a new RM_FOLDER row; the read queries compare
        /// against the same text written as a SQL literal.
        /// </summary>
        protected const string FOLDERTYPECODE = "CREDITTOOL";

        /// <summary>
        /// Document state codes, matched against RM_DOCUMENTSTATETYPE.CODE. A folder state change
        /// reaches only INPROCESS and AUTH, through SetDocumentStateByFolderState. CANCELED is set
        /// directly when a version is replaced or discarded.
        /// </summary>
        public const string DOCSTATE_INPROCESS = "INPROCESS";
        public const string DOCSTATE_AUTHORIZED = "AUTH";
        public const string DOCSTATE_CANCELED = "CANCELED";

        #endregion

        #region Member Variables

        private string mName;
        private string mCode;
        private string mNote;
        /// <summary>
        /// Zero on an instance built by the private constructor, which makes Save take its insert
        /// branch.
        /// </summary>
        private long mIdFolder;
        private string mFolderStateCode;
        private string mFolderStateName;
        private string mDocumentStateCode;
        private string mDocumentStateName;
        /// <summary>
        /// Lazy cache for IsLastVersion: null until the first read, then kept for the life of the
        /// object.
        /// </summary>
        private bool? mIsLastVersion;

        /// <summary>
        /// Stays at DateTime.MinValue when the loaded document has no RM_DOCUMENTSTATE row valid
        /// now, because that table is left-joined.
        /// </summary>
        private DateTime mDocStateFrom;
        private DateTime mStateFrom;
        private DateTime mDateInsert;
        /// <summary>
        /// Filled only when the column is non-null; SetFolderState writes DATECLOSED only for the
        /// two close codes.
        /// </summary>
        private DateTime? mDateClosed;
        /// <summary>
        /// Nullable because the owner join in Load is an outer join; a folder with no current owner
        /// leaves it null.
        /// </summary>
        private long? mIdFolderOwner;
        private string mFolderOwner;
        private long mIdFolderAuthor;
        private string mFolderAuthor;
        private string mLastlyEditedBy;
        private DateTime? mLastlyEditedAt;
        private long mIdPartner;

        /// <summary>
        /// long.MinValue means no version has been chosen yet; Load replaces any negative value
        /// with the active document id.
        /// </summary>
        private long mIdDocument;
        private int mVersion;
        private DateTime mCreatedAt;
        private long mIdUserCreatedBy;
        private DateTime? mAuthorizedAt;
        private long? mIdUserAuthorizedBy;

        /// <summary>
        /// The analysis folder linked to this document version, or null when no relationship row
        /// exists. CreateNewVersion and AreRelatedAnalysisInprocess branch on null.
        /// </summary>
        private long? mIdAnalysisFolder;
        private string mAnalysisFolderCode;
        private string mAnalysisFolderState;

        /// <summary>
        /// Load sets this to one of two literal strings, depending on whether the analysis folder
        /// has current ID_CORPANALYSISREL rows. It stays null when there is no analysis folder.
        /// </summary>
        private string mEss;

        #endregion

        #region Properties

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string Code
        {
            get { return mCode; }
        }

        public string Note
        {
            get { return mNote; }
            set { mNote = value; }
        }

        public long IdFolder
        {
            get { return mIdFolder; }
        }

        public string FolderStateCode
        {
            get { return mFolderStateCode; }
        }

        public string FolderStateName
        {
            get { return mFolderStateName; }
        }

        public string DocumentStateCode
        {
            get { return mDocumentStateCode; }
        }

        public string DocumentStateName
        {
            get { return mDocumentStateName; }
        }

        protected bool IsLastVersion
        {
            get
            {
                // The first read compares the active (non-canceled) document id with IdDocument
                // and caches the answer, so later changes made through this object are not
                // reflected. A failed lookup returns long.MinValue and compares unequal to a
                // loaded id.
                if (mIsLastVersion == null)
                    mIsLastVersion = GetActiveIdDocument() == IdDocument;
                return (bool)mIsLastVersion;
            }
        }

        public string DisplayStateName
        {
            get
            {
                // Shows the folder's state when this is the active version, and the version's own
                // document state when it is an older or canceled one.
                if (IsLastVersion)
                    return FolderStateName;
                else
                    return DocumentStateName;
            }
        }

        public DateTime DisplayStateFrom
        {
            get
            {
                // Same rule as DisplayStateName, applied to the state start dates.
                if (IsLastVersion)
                    return FolderStateFrom;
                else
                    return DocumentStateFrom;
            }
        }

        public DateTime DocumentStateFrom
        {
            get { return mDocStateFrom; }
        }

        public DateTime FolderStateFrom
        {
            get { return mStateFrom; }
        }

        public DateTime DateIssued
        {
            // Backed by RM_FOLDER.DATEINSERT, or by the time at which Save inserted the folder.
            get { return mDateInsert; }
        }

        public DateTime? DateClosed
        {
            get { return mDateClosed; }
        }

        public long? IdFolderOwner
        {
            get { return mIdFolderOwner; }
        }

        public string FolderOwner
        {
            get { return mFolderOwner; }
        }

        public long IdFolderAuthor
        {
            get { return mIdFolderAuthor; }
        }

        public string FolderAuthor
        {
            get { return mFolderAuthor; }
        }

        public string LastlyEditedBy
        {
            get { return mLastlyEditedBy; }
        }

        public DateTime? LastlyEditedAt
        {
            get { return mLastlyEditedAt; }
        }

        public long IdPartner
        {
            get { return mIdPartner; }
        }

        public long IdDocument
        {
            get { return mIdDocument; }
        }

        public int Version
        {
            get { return mVersion; }
        }

        public DateTime CreatedAt
        {
            get { return mCreatedAt; }
        }

        public long IdUserCreatedBy
        {
            get { return mIdUserCreatedBy; }
        }

        public DateTime? AuthorizedAt
        {
            get { return mAuthorizedAt; }
        }

        public long? IdUserAuthorizedBy
        {
            get { return mIdUserAuthorizedBy; }
        }

        public long? IdAnalysisFolder
        {
            get { return mIdAnalysisFolder; }
        }

        public string AnalysisFolderCode
        {
            get { return mAnalysisFolderCode; }
        }

        public string AnalysisFolderState
        {
            get { return mAnalysisFolderState; }
        }

        public string ESS
        {
            get { return mEss; }
        }

        protected static DBLib DB
        {
            // Each access calls GetConnectionDB again. Every query, transaction begin, commit and
            // rollback in this class goes through this property.
            get { return DatabaseConnections.GetConnectionDB(); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Used only by CreateFolder, which fills the fields and calls Save. No Load runs, so
        /// mIdFolder stays zero.
        /// </summary>
        private CT_Folder()
        {
        }


        public CT_Folder(long aIdFolder)
        {
            // The long.MinValue sentinel set next tells Load to look up the active document id and
            // load that version.
            mIdFolder = aIdFolder;
            mIdDocument = long.MinValue;
            Load();
        }

        public CT_Folder(long aIdFolder, long aIdDocument)
        {
            // Loads one given version, which may be an older or canceled one; IsLastVersion then
            // decides which state the Display properties show.
            mIdFolder = aIdFolder;
            mIdDocument = aIdDocument;

            Load();
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Reads state in three query groups, and their order matters: the folder step may choose
        /// the document id, and the analysis step filters by that id. Each query binds NOW to the
        /// current time, so the dated rows resolve to the one valid at that moment.
        /// </summary>
        private void Load()
        {
            #region Load Folder

            // The author join is inner and the owner join is outer. A folder without a current
            // author, without a MAINBORROWER partner link or without a state row valid now returns
            // no row, and Load throws. A missing owner only leaves the owner fields null.
            string query = @"SELECT F.IDFOLDER, F.CODE, F.NAME, FST.CODE FOLDERSTATECODE, FST.NAME FOLDERSTATENAME, PF.IDPARTNER, 
								 U.IDUSER IDFOLDEROWNER, A.IDUSER IDFOLDERAUTHOR, F.DATEINSERT, F.DATECLOSED, F.NOTE, 
								 FS.VALIDFROM STATEFROM, UA.SURNAME || ' ' || UA.FIRSTNAME AUTHOR, UO.SURNAME || ' ' || UO.FIRSTNAME OWNER,
								 UE.SURNAME || ' ' || UE.FIRSTNAME LASTLYEDITEDBY, F.LASTLYEDITEDAT
								FROM RM_FOLDER F 
								JOIN RM_FOLDERTYPE FT ON (F.IDFOLDERTYPE = FT.IDFOLDERTYPE) 
								JOIN RM_FOLDERSTATE FS ON (FS.IDFOLDER = F.IDFOLDER)
								JOIN RM_FOLDERSTATETYPE FST ON (F.IDFOLDERSTATETYPE = FST.IDFOLDERSTATETYPE) 
								JOIN RM_PARTNERFOLDER PF ON (PF.IDFOLDER = F.IDFOLDER)
								JOIN RM_PARTNERFOLDERTYPE PFT ON (PFT.IDPARTNERFOLDERTYPE = PF.IDPARTNERFOLDERTYPE)
								JOIN RM_FOLDERUSER A ON (F.IDFOLDER = A.IDFOLDER AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO 
									AND A.IDFOLDERUSERTYPE IN (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE='AUTHOR')) 
								JOIN RM_USER UA ON (UA.IDUSER = A.IDUSER)
								LEFT OUTER JOIN RM_FOLDERUSER U ON (F.IDFOLDER = U.IDFOLDER AND @NOW BETWEEN U.VALIDFROM AND U.VALIDTO 
									AND U.IDFOLDERUSERTYPE IN (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE='OWNER')) 
								LEFT OUTER JOIN RM_USER UO ON (UO.IDUSER = U.IDUSER)
								LEFT OUTER JOIN RM_USER UE ON (UE.IDUSER = F.IDUSERLASTLYEDITEDBY)
							 WHERE F.IDFOLDER = @ID AND PFT.CODE = 'MAINBORROWER' AND @NOW BETWEEN FS.VALIDFROM AND FS.VALIDTO";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", mIdFolder);
            pc.AddDateTime("NOW", DateTime.Now);
            var dt = new System.Data.DataTable();
            DB.FillDataTable(dt, query, pc);
            // Only the first row is read. If several current author or state rows exist, the query
            // returns several rows and the rest are ignored.
            if (dt.Rows.Count > 0)
            {
                var dr = dt.Rows[0];
                mName = dr["NAME"].ToString();
                mCode = dr["CODE"].ToString();
                mNote = dr["NOTE"].ToString();
                mFolderStateCode = dr["FOLDERSTATECODE"].ToString();
                mFolderStateName = dr["FOLDERSTATENAME"].ToString();
                mStateFrom = Convert.ToDateTime(dr["STATEFROM"]);
                mDateInsert = Convert.ToDateTime(dr["DATEINSERT"]);
                if (dr["DATECLOSED"] != DBNull.Value)
                    mDateClosed = Convert.ToDateTime(dr["DATECLOSED"]);
                if (dr["IDFOLDEROWNER"] != DBNull.Value)
                    mIdFolderOwner = Convert.ToInt64(dr["IDFOLDEROWNER"]);
                if (dr["OWNER"] != DBNull.Value)
                    mFolderOwner = dr["OWNER"].ToString();
                if (dr["LASTLYEDITEDBY"] != DBNull.Value)
                    mLastlyEditedBy = dr["LASTLYEDITEDBY"].ToString();
                if (dr["LASTLYEDITEDAT"] != DBNull.Value)
                    mLastlyEditedAt = Convert.ToDateTime(dr["LASTLYEDITEDAT"]);
                mIdFolderAuthor = Convert.ToInt64(dr["IDFOLDERAUTHOR"]);
                mFolderAuthor = dr["AUTHOR"].ToString();
                mIdPartner = Convert.ToInt64(dr["IDPARTNER"]);
            }
            else
                throw new Exception("CreditTool folder " + mIdFolder + " not found");

            // Runs after the folder check, so an unknown folder fails with the folder message. If
            // GetActiveIdDocument fails, it returns long.MinValue; the next query then finds
            // nothing and throws the version message.
            if (mIdDocument < 0)
                mIdDocument = GetActiveIdDocument();

            #endregion

            #region Load Document Version

            // The document state type comes from RM_DOCUMENT itself through an inner join. The
            // dated RM_DOCUMENTSTATE row is left-joined and only supplies STATEFROM.
            query = @"SELECT D.IDDOCUMENT, D.VERSION, D.CREATEDAT, D.IDUSERCREATEDBY, D.LASTLYAUTHDATE, D.LASTLYAUTHBY, DST.CODE STATECODE, DST.NAME STATENAME,
								DS.VALIDFROM STATEFROM
								FROM RM_DOCUMENT D
								LEFT JOIN RM_DOCUMENTSTATE DS ON DS.IDDOCUMENT = D.IDDOCUMENT AND @NOW BETWEEN DS.VALIDFROM AND DS.VALIDTO
								JOIN RM_DOCUMENTSTATETYPE DST ON DST.IDDOCUMENTSTATETYPE = D.IDDOCUMENTSTATETYPE
								WHERE D.IDDOCUMENT = @ID";
            pc = new ParameterCollection(DB);
            pc.AddLong("ID", mIdDocument);
            pc.AddDateTime("NOW", DateTime.Now);
            dt = new System.Data.DataTable();
            DB.FillDataTable(dt, query, pc);
            if (dt.Rows.Count > 0)
            {
                var dr = dt.Rows[0];
                mVersion = Convert.ToInt32(dr["VERSION"]);
                mDocumentStateCode = dr["STATECODE"].ToString();
                mDocumentStateName = dr["STATENAME"].ToString();
                if (dr["STATEFROM"] != DBNull.Value)
                    mDocStateFrom = Convert.ToDateTime(dr["STATEFROM"]);
                mCreatedAt = Convert.ToDateTime(dr["CREATEDAT"]);
                mIdUserCreatedBy = Convert.ToInt64(dr["IDUSERCREATEDBY"]);
                if (dr["LASTLYAUTHDATE"] != DBNull.Value)
                    mAuthorizedAt = Convert.ToDateTime(dr["LASTLYAUTHDATE"]);
                if (dr["LASTLYAUTHBY"] != DBNull.Value)
                    mIdUserAuthorizedBy = Convert.ToInt64(dr["LASTLYAUTHBY"]);
            }
            else
                throw new Exception("CreditTool version " + mIdDocument + " not found");

            #endregion

            #region Load Related Analysis

            // First looks for a relationship row, valid now, between this folder and this document
            // version.
            query = @"SELECT F.IDFOLDER, F.CODE, FST.NAME STATENAME
							FROM RM_FOLDERRELATIONSHIP REL 
							JOIN RM_FOLDER F ON F.IDFOLDER = REL.IDFOLDER2 
							JOIN RM_FOLDERSTATETYPE FST ON FST.IDFOLDERSTATETYPE = F.IDFOLDERSTATETYPE
							WHERE REL.IDFOLDER1 = @ID AND REL.IDDOCUMENT = @IDDOC AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO";
            var dtRel = new System.Data.DataTable();
            pc = new ParameterCollection(DB);
            pc.AddLong("ID", mIdFolder);
            pc.AddLong("IDDOC", mIdDocument);
            pc.AddDateTime("NOW", DateTime.Now);
            DB.FillDataTable(dtRel, query, pc);
            if (dtRel.Rows.Count > 0)
            {
                mIdAnalysisFolder = Convert.ToInt64(dtRel.Rows[0]["IDFOLDER"]);
                mAnalysisFolderCode = dtRel.Rows[0]["CODE"].ToString();
                mAnalysisFolderState = dtRel.Rows[0]["STATENAME"].ToString();
            }
            else
            {
                // Fallback used when no relationship is valid now: it takes the row with the
                // latest VALIDTO. A version whose link has expired therefore still reports its
                // analysis folder.
                query = @"SELECT F.IDFOLDER, F.CODE, FST.NAME STATENAME
							FROM RM_FOLDERRELATIONSHIP REL 
							JOIN RM_FOLDER F ON F.IDFOLDER = REL.IDFOLDER2 
							JOIN RM_FOLDERSTATETYPE FST ON FST.IDFOLDERSTATETYPE = F.IDFOLDERSTATETYPE
							WHERE REL.IDFOLDER1 = @ID AND REL.IDDOCUMENT = @IDDOC
							ORDER BY REL.VALIDTO  DESC";
                dtRel = new System.Data.DataTable();
                pc = new ParameterCollection(DB);
                pc.AddLong("ID", mIdFolder);
                pc.AddLong("IDDOC", mIdDocument);
                DB.FillDataTable(dtRel, query, pc);
                if (dtRel.Rows.Count > 0)
                {
                    mIdAnalysisFolder = Convert.ToInt64(dtRel.Rows[0]["IDFOLDER"]);
                    mAnalysisFolderCode = dtRel.Rows[0]["CODE"].ToString();
                    mAnalysisFolderState = dtRel.Rows[0]["STATENAME"].ToString();
                }
            }

            if (mIdAnalysisFolder != null)
            {
                // Counts the ID_CORPANALYSISREL rows valid now for the analysis folder. A count of
                // zero picks one literal, and any positive count picks the other.
                query = @"SELECT COUNT(1) FROM ID_CORPANALYSISREL WHERE IDANALYSIS = @ID AND @NOW BETWEEN VALIDFROM AND VALIDTO";
                pc = new ParameterCollection(DB);
                pc.AddLong("ID", mIdAnalysisFolder);
                pc.AddDateTime("NOW", DateTime.Now);
                mEss = DB.GetLongResult(query, pc) == 0 ? "Ne" : "Ano";
            }

            #endregion
        }

        private long GetActiveIdDocument()
        {
            // Returns the id of the folder's CREDITTOOL document whose state is not CANCELED, as
            // GetLongResult picks it. Any exception, from the query or from the conversion, is
            // caught and turned into long.MinValue.
            try
            {
                string query = @"SELECT DF.IDDOCUMENT 
								FROM RM_DOCINFOLDER DF 
								JOIN RM_DOCUMENT D ON (DF.IDDOCUMENT = D.IDDOCUMENT) 
								JOIN RM_DOCUMENTTYPE DT ON (D.IDDOCUMENTTYPE = DT.IDDOCUMENTTYPE) 
								JOIN RM_DOCUMENTSTATETYPE DS ON (D.IDDOCUMENTSTATETYPE = DS.IDDOCUMENTSTATETYPE) 
								WHERE DF.IDFOLDER = @ID AND DT.CODE = 'CREDITTOOL' AND DS.CODE <> 'CANCELED'";
                ParameterCollection pc = new ParameterCollection(DB);
                pc.AddLong("ID", mIdFolder);
                return DB.GetLongResult(query, pc);
            }
            catch (Exception)
            {
                return long.MinValue;
            }
        }

        private void SetNewIdFolder()
        {
            // Draws the next value from RM_FOLDER_SEQ. Save calls this before any insert, so the
            // id is known for all the child rows.
            string query = @"SELECT RM_FOLDER_SEQ.NEXTVAL FROM DUAL";
            mIdFolder = DB.GetLongResult(query, null);
        }

        private void SetFolderState(string aFolderStateCode, string aUser, long aIdUser, bool aUpdateFolder)
        {
            // Makes aFolderStateCode the folder's current state. The code is first resolved to a
            // state type, and nothing more happens if a row with that type is already valid now,
            // so repeating a state keeps its original VALIDFROM. aUpdateFolder also writes the
            // type onto RM_FOLDER; Save passes false because its insert has already set it.
            bool transStarted = DB.BeginTransaction();
            try
            {
                #region Evaluate View Code
                string query = "SELECT * FROM RM_FOLDERSTATETYPE WHERE CODE = @CODE";
                ParameterCollection pc = new ParameterCollection(DB);
                pc.AddString("CODE", aFolderStateCode);
                System.Data.DataTable dtState = new System.Data.DataTable();
                DB.FillDataTable(dtState, query, pc);
                // An unknown code throws before anything is written, and the catch below rolls the
                // transaction back.
                if (dtState.Rows.Count == 0)
                    throw new Exception("Typ stavu složky s kódem " + aFolderStateCode + " se nepodařilo nalézt");
                // The code and name are taken from the looked-up row, so the object holds the
                // database's own text for the state.
                mFolderStateCode = dtState.Rows[0]["CODE"].ToString();
                mFolderStateName = dtState.Rows[0]["NAME"].ToString();
                #endregion

                query = @"SELECT COUNT(1) FROM RM_FOLDERSTATE WHERE IDFOLDER = @ID AND @NOW BETWEEN VALIDFROM AND VALIDTO AND IDFOLDERSTATETYPE = @IDSTATE";
                pc = new ParameterCollection(DB);
                pc.AddLong("ID", mIdFolder);
                pc.AddDateTime("NOW", DateTime.Now);
                pc.AddLong("IDSTATE", Convert.ToInt64(dtState.Rows[0]["IDFOLDERSTATETYPE"]));
                long count = DB.GetLongResult(query, pc);

                // count is 1 when the requested state type is already current. Any other count,
                // including zero or duplicate rows, rewrites the state.
                if (count != 1)
                {
                    // Ends every state row of the folder that is valid now at one second before
                    // now, so the new row, starting now, does not overlap it under BETWEEN.
                    query = @"UPDATE RM_FOLDERSTATE SET VALIDTO = @BEFORESEC, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDFOLDER = @ID AND @NOW BETWEEN VALIDFROM AND VALIDTO";
                    pc = new ParameterCollection(DB);
                    pc.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                    pc.AddString("U", aUser);
                    pc.AddLong("ID", mIdFolder);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);

                    query = @"INSERT INTO RM_FOLDERSTATE (IDFOLDERSTATE, IDFOLDER, IDFOLDERSTATETYPE, IDUSER, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) 
											 VALUES (RM_FOLDERSTATE_SEQ.NEXTVAL, @ID, @IDSTATE, @IDUSER, @NOW, @MAXDATE, @U, @NOW)";
                    pc = new ParameterCollection(DB);
                    pc.AddLong("ID", mIdFolder);
                    pc.AddLong("IDSTATE", Convert.ToInt64(dtState.Rows[0]["IDFOLDERSTATETYPE"]));
                    pc.AddLong("IDUSER", aIdUser);
                    pc.AddDateTime("MAXDATE", new DateTime(2999, 1, 1));
                    pc.AddString("U", aUser);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);

                    if (aUpdateFolder)
                    {
                        string dateClosed = String.Empty;
                        // Only the two close codes stamp DATECLOSED; nothing here clears it when
                        // the folder is reopened.
                        if (aFolderStateCode == STATECODE_CLOSE_WITH_ANALYSIS || aFolderStateCode == STATECODE_CLOSE_WITHOUT_ANALYSIS)
                            dateClosed = ", DATECLOSED = @NOW";
                        query = @"UPDATE RM_FOLDER SET IDFOLDERSTATETYPE = @IDSTATE, IDUSERLASTLYEDITEDBY = @IDUSER, 
													  LASTLYEDITEDBY = @U,  LASTLYEDITEDAT = @NOW" + dateClosed + " WHERE IDFOLDER = @ID";
                        pc = new ParameterCollection(DB);
                        pc.AddLong("IDSTATE", Convert.ToInt64(dtState.Rows[0]["IDFOLDERSTATETYPE"]));
                        pc.AddLong("ID", mIdFolder);
                        pc.AddLong("IDUSER", aIdUser);
                        pc.AddString("U", aUser);
                        pc.AddDateTime("NOW", DateTime.Now);
                        DB.ExecuteNonQuery(query, pc);
                    }
                }

                // Commits only when this call opened the transaction. When BeginTransaction
                // returned false, commit and rollback are left to the caller that holds the
                // transaction.
                if (transStarted)
                    DB.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed, so the original error is what propagates, wrapped
                // with the method name.
                if (transStarted)
                {
                    try
                    {
                        DB.RollbackTransaction();
                    }
                    catch
                    {
                        // ignored
                    }
                }
                throw new Exception("SetFolderState:" + ex.Message, ex);
            }
        }

        private string GenerateNewFolderCode()
        {
            // Builds the next folder code for the current year and month. The counter row keyed by
            // the prefix is locked with FOR UPDATE, so two callers cannot read the same value.
            // Example: prefix CT/YYYY/MM/ with CURRENTVALUE 41 stores 42 and returns
            // CT/YYYY/MM/000042.
            string prefix = "CT/" + DateTime.Now.ToString("yyyy") + "/" + DateTime.Now.ToString("MM") + "/";
            long seq;

            bool transStarted = DB.BeginTransaction();
            try
            {
                //seq generovat v rámci 1 transakce -> low data updated !!!
                string query = "SELECT CURRENTVALUE FROM RM_SEQUENCECODE WHERE CODE = @CODE FOR UPDATE";
                ParameterCollection pc = new ParameterCollection(DB);
                pc.AddString("CODE", prefix);
                System.Data.DataTable dt = new System.Data.DataTable();
                DB.FillDataTable(dt, query, pc);
                // Exactly one row means the counter already exists. No row starts the month at 1
                // by inserting the counter.
                if (dt.Rows.Count == 1)
                {
                    seq = Convert.ToInt64(dt.Rows[0]["CURRENTVALUE"]) + 1;
                    query = "UPDATE RM_SEQUENCECODE SET CURRENTVALUE = @V WHERE CODE = @C";
                }
                else
                {
                    seq = 1;
                    query = "INSERT INTO RM_SEQUENCECODE (CODE, CURRENTVALUE) VALUES (@C, @V)";
                }
                pc = new ParameterCollection(DB);
                pc.AddString("C", prefix);
                pc.AddLong("V", seq);
                DB.ExecuteNonQuery(query, pc);

                if (transStarted)
                    DB.CommitTransaction();
            }
            catch (Exception ex)
            {
                try
                {
                    if (transStarted)
                        DB.RollbackTransaction();
                }
                catch
                {
                    // ignored
                }
                throw new Exception(ex.Message, ex);
            }

            // The {0:000000} format pads the number to six digits; a value above 999999 prints all
            // of its digits.
            prefix += string.Format("{0:000000}", seq);
            return prefix;
        }

        private void SetDocumentStateByFolderState(string aFolderStateCode, string aUser, long aIdUser, bool aUpdateRMdoc)
        {
            string documentState;
            // Maps AUTHORIZED to AUTH and INPROCESS to INPROCESS. Every other folder code, such as
            // the close, cancel, reject or analysis codes, returns without touching the document.
            switch (aFolderStateCode)
            {
                case STATECODE_AUTHORIZED:
                    documentState = DOCSTATE_AUTHORIZED;
                    break;
                case STATECODE_INPROCESS:
                    documentState = DOCSTATE_INPROCESS;
                    break;
                default:
                    return;
            }
            SetDocumentState(documentState, aUser, aIdUser, aUpdateRMdoc);
        }

        private void SetDocumentState(string aDocumentStateCode, string aUser, long aIdUser, bool aUpdateRMdoc)
        {
            // Makes aDocumentStateCode the current state of document mIdDocument, using the same
            // end-and-insert pattern as the folder state. aUpdateRMdoc also writes the type onto
            // RM_DOCUMENT and, for AUTH, records who authorized the document and when.
            string query = "";

            // When the loaded version is canceled, the state is applied to the active version
            // instead, and mIdDocument is switched to it for the rest of this object's use.
            if (mDocumentStateCode == DOCSTATE_CANCELED)
                mIdDocument = GetActiveIdDocument();

            bool transStarted = DB.BeginTransaction();
            try
            {
                // The state type is resolved by code inside the SQL. An unknown code matches no
                // type, so the count is 0 and the rewrite branch runs.
                query = @"SELECT COUNT(1) FROM RM_DOCUMENTSTATE WHERE IDDOCUMENT = @ID AND @NOW BETWEEN VALIDFROM AND VALIDTO 
									AND IDDOCUMENTSTATETYPE = (SELECT IDDOCUMENTSTATETYPE FROM RM_DOCUMENTSTATETYPE WHERE CODE = @DSTC)";
                ParameterCollection pc = new ParameterCollection(DB);
                pc.AddLong("ID", mIdDocument);
                pc.AddString("DSTC", aDocumentStateCode);
                pc.AddDateTime("NOW", DateTime.Now);
                long count = DB.GetLongResult(query, pc);

                //Ak je CT zrušena, znovuotevřena a opět odsouhlasena, tak by ses neměl vyvolávat stav
                if (count != 1)
                {
                    // Ends the document's state row that is valid now at one second before now, so
                    // the new row does not overlap it under BETWEEN.
                    query = @"UPDATE RM_DOCUMENTSTATE SET VALIDTO = @BEFORESEC WHERE IDDOCUMENT = @ID AND @NOW BETWEEN VALIDFROM AND VALIDTO";
                    pc = new ParameterCollection(DB);
                    pc.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                    pc.AddLong("ID", mIdDocument);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);

                    query = @"INSERT INTO RM_DOCUMENTSTATE (IDDOCUMENTSTATE, IDDOCUMENT, IDDOCUMENTSTATETYPE, IDUSER, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) 
										VALUES (RM_DOCUMENTSTATE_SEQ.NEXTVAL, @ID, (SELECT IDDOCUMENTSTATETYPE FROM RM_DOCUMENTSTATETYPE WHERE CODE = @CODE), @IDUSER, @NOW, @MAXDATE, @USERNAME, @NOW)";
                    pc = new ParameterCollection(DB);
                    pc.AddLong("ID", mIdDocument);
                    pc.AddString("CODE", aDocumentStateCode);
                    pc.AddLong("IDUSER", aIdUser);
                    pc.AddDateTime("MAXDATE", new DateTime(2999, 1, 1));
                    pc.AddString("USERNAME", aUser);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);

                    if (aUpdateRMdoc)
                    {
                        string authProps = string.Empty;
                        if (aDocumentStateCode == DOCSTATE_AUTHORIZED)
                            authProps = ", LASTLYAUTHBY = @IDUSER, LASTLYAUTHDATE = @NOW";
                        query = @"UPDATE RM_DOCUMENT SET IDDOCUMENTSTATETYPE = (SELECT IDDOCUMENTSTATETYPE FROM RM_DOCUMENTSTATETYPE WHERE CODE = @CODE), 
														IDUSEREDITEDBY = @IDUSER, LASTLYEDITEDBY = @USERNAME, 
														LASTLYEDITEDAT = @NOW" + authProps + " WHERE IDDOCUMENT = @ID";
                        pc = new ParameterCollection(DB);
                        pc.AddLong("ID", mIdDocument);
                        pc.AddString("CODE", aDocumentStateCode);
                        pc.AddLong("IDUSER", aIdUser);
                        pc.AddString("USERNAME", aUser);
                        pc.AddDateTime("NOW", DateTime.Now);
                        DB.ExecuteNonQuery(query, pc);
                    }
                }

                // Commits only when BeginTransaction returned true here; otherwise the outer
                // caller's transaction decides.
                if (transStarted)
                    DB.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (transStarted)
                {
                    try
                    {
                        DB.RollbackTransaction();
                    }
                    catch
                    {
                        // ignored
                    }
                }
                throw new Exception(ex.Message, ex);
            }
        }

        private void SetFolderUser(string aFolderUserCode, long aIdFolderUser, long aIdUser, string aUser)
        {
            // Assigns a role, looked up by code in RM_FOLDERUSERTYPE, to user aIdFolderUser. If
            // that user already holds the role now, nothing changes. Otherwise every current
            // holder of the role is ended one second before now, and one new row is inserted from
            // now on.
            bool transStarted = DB.BeginTransaction();
            try
            {
                ParameterCollection pc = new ParameterCollection(DB);
                string query = @"SELECT COUNT(1) FROM RM_FOLDERUSER WHERE IDFOLDER = @ID AND IDUSER = @IDUSER 
										AND IDFOLDERUSERTYPE = (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE=@TYPECODE) 
										AND @NOW BETWEEN VALIDFROM AND VALIDTO";
                pc.AddLong("IDUSER", aIdFolderUser);
                pc.AddString("TYPECODE", aFolderUserCode);
                pc.AddLong("ID", mIdFolder);
                pc.AddDateTime("NOW", DateTime.Now);
                long count = DB.GetLongResult(query, pc);

                // Any count other than 1, including zero, triggers the replacement below.
                if (count != 1)
                {
                    pc = new ParameterCollection(DB);
                    // The update is not restricted by user, so it ends every current holder of the
                    // role, not only the previous one.
                    query = @"UPDATE RM_FOLDERUSER SET VALIDTO = @BEFORESEC, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW 
										WHERE IDFOLDER = @ID 
													AND IDFOLDERUSERTYPE = (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE=@TYPECODE) 
													AND @NOW BETWEEN VALIDFROM AND VALIDTO";
                    pc.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                    pc.AddString("U", aUser);
                    pc.AddString("TYPECODE", aFolderUserCode);
                    pc.AddLong("ID", mIdFolder);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);

                    query = @"INSERT INTO RM_FOLDERUSER (IDFOLDERUSER, IDUSER, IDFOLDER, IDFOLDERUSERTYPE, CREATEDBY, CREATEDAT, VALIDFROM, VALIDTO) 
										VALUES (RM_FOLDERUSER_SEQ.NEXTVAL, @IDUSER, @IDFOLDER, (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE=@TYPECODE), 
										@U, @NOW, @NOW, @MAXDATE)";
                    pc = new ParameterCollection(DB);
                    pc.AddLong("IDUSER", aIdFolderUser);
                    pc.AddLong("IDFOLDER", mIdFolder);
                    pc.AddString("TYPECODE", aFolderUserCode);
                    pc.AddString("U", aUser);
                    pc.AddDateTime("MAXDATE", new DateTime(2999, 1, 1));
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);
                }

                if (transStarted)
                    DB.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (transStarted)
                {
                    try
                    {
                        DB.RollbackTransaction();
                    }
                    catch
                    {
                        // ignored
                    }
                }
                throw new Exception("SetFolderUser: " + ex.Message, ex);
            }
        }

        #endregion

        #region Save metods

        /// <summary>
        /// Saves folder with documnet. New document is set InProcess atomatically
        /// </summary>
        /// <param name="aIdUser"></param>
        /// <param name="aUser"></param>
        /// <returns>New IdFolder</returns>
        public long Save(long aIdUser, string aUser)
        {
            // Helper calls below also call BeginTransaction and commit only if that call returned
            // true. The whole creation is committed or rolled back here when this call opened the
            // transaction.
            bool transStarted = DB.BeginTransaction();
            try
            {
                // An id above zero means a loaded folder; then only NAME and NOTE are written,
                // together with the edit stamps.
                if (mIdFolder > 0)
                {
                    string query = @"UPDATE RM_FOLDER SET NOTE = @NOTE, NAME = @N, IDUSERLASTLYEDITEDBY = @IDUSER, 
										LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDFOLDER=@ID";
                    ParameterCollection pc = new ParameterCollection(DB);
                    pc.AddString("NOTE", mNote);
                    pc.AddString("N", mName);
                    pc.AddLong("IDUSER", aIdUser);
                    pc.AddString("U", aUser);
                    pc.AddLong("ID", mIdFolder);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);
                }
                else
                {
                    // Order matters: the id and code must exist before the folder insert. The
                    // folder row must exist before its users, state and partner link, and the
                    // document before its state and folder link.
                    SetNewIdFolder();
                    mCode = GenerateNewFolderCode();
                    mDateInsert = DateTime.Now;

                    string query = @"INSERT INTO RM_FOLDER (IDFOLDER, IDFOLDERTYPE, IDFOLDERSTATETYPE, CODE, NAME, DATEINSERT, NOTE, CREATEDBY, CREATEDAT) 
										 VALUES (@ID, (SELECT IDFOLDERTYPE FROM RM_FOLDERTYPE WHERE CODE = @FTC), 
													 (SELECT IDFOLDERSTATETYPE FROM RM_FOLDERSTATETYPE WHERE CODE = @STC), 
													 @CODE, @N, @DISS, @NOTE, @U, @NOW)";
                    ParameterCollection pc = new ParameterCollection(DB);
                    pc.AddLong("ID", mIdFolder);
                    pc.AddString("CODE", mCode);
                    pc.AddDateTime("DISS", mDateInsert);
                    pc.AddString("NOTE", mNote);
                    pc.AddString("U", aUser);
                    pc.AddString("N", mName);
                    pc.AddString("FTC", FOLDERTYPECODE);
                    pc.AddString("STC", STATECODE_INPROCESS);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);

                    mIdFolderAuthor = aIdUser;
                    // The saving user becomes both author and owner.
                    SetFolderUser("AUTHOR", mIdFolderAuthor, aIdUser, aUser);
                    mIdFolderOwner = aIdUser;
                    SetFolderUser("OWNER", (long)mIdFolderOwner, aIdUser, aUser);

                    mFolderStateCode = STATECODE_INPROCESS;
                    // Passes false because the RM_FOLDER insert already set the state type; this
                    // call only adds the dated RM_FOLDERSTATE row.
                    SetFolderState(mFolderStateCode, aUser, aIdUser, false);

                    // Links the partner with a fixed partner-folder type id. Load finds the folder
                    // only when this link's type has the code MAINBORROWER.
                    query = @"INSERT INTO RM_PARTNERFOLDER (IDPARTNERFOLDER, IDFOLDER, IDPARTNER, IDPARTNERFOLDERTYPE, CREATEDBY, CREATEDAT) 
										 VALUES (RM_PARTNERFOLDER_SEQ.NEXTVAL, @IDF, @IDP, 1, @U, @NOW)";
                    pc = new ParameterCollection(DB);
                    pc.AddLong("IDF", mIdFolder);
                    pc.AddLong("IDP", mIdPartner);
                    pc.AddString("U", aUser);
                    pc.AddDateTime("NOW", DateTime.Now);
                    DB.ExecuteNonQuery(query, pc);

                    // The first version takes its id from RM_DOCUMENT_SEQ and the code of the
                    // folder code followed by /1. The type and state type ids are fixed literals
                    // in the insert.
                    query = @"SELECT RM_DOCUMENT_SEQ.NEXTVAL FROM DUAL";
                    mIdDocument = DB.GetLongResult(query, null);
                    mVersion = 1;
                    mCreatedAt = DateTime.Now;
                    mIdUserCreatedBy = aIdUser;
                    query = @"INSERT INTO RM_DOCUMENT (IDDOCUMENT, CODE, NAME, VERSION, IDDOCUMENTTYPE, IDPARTNER, IDDOCUMENTSTATETYPE, IDUSERCREATEDBY, ISSUED, MANUALLYCREATED, CREATEDBY, CREATEDAT)
										 VALUES (@IDDOC, @CODE, 'Credit Tool', 1, 2001, @IDPARTNER, 3, @IDUSER, @NOW, 'Y', @USERNAME, @NOW)";
                    pc = new ParameterCollection(DB);
                    pc.AddLong("IDDOC", mIdDocument);
                    pc.AddString("CODE", mCode + "/1");
                    pc.AddLong("IDPARTNER", mIdPartner);
                    pc.AddDateTime("NOW", mCreatedAt);
                    pc.AddLong("IDUSER", aIdUser);
                    pc.AddString("USERNAME", aUser);
                    DB.ExecuteNonQuery(query, pc);

                    // Passes false because the document insert already set its state type column;
                    // this call only adds the dated state row.
                    SetDocumentState(DOCSTATE_INPROCESS, aUser, aIdUser, false);

                    // Links version 1 into the folder. GetActiveIdDocument and GetFolderDocuments
                    // find documents only through RM_DOCINFOLDER.
                    query = @"INSERT INTO RM_DOCINFOLDER (IDDOCINFOLDER, IDFOLDER, IDDOCUMENT, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) 
										VALUES (RM_DOCINFOLDER_SEQ.NEXTVAL, @FOLDER, @ID, @NOW, @MAX_DATE, @USERNAME, @NOW)";
                    pc = new ParameterCollection(DB);
                    pc.AddLong("FOLDER", mIdFolder);
                    pc.AddLong("ID", mIdDocument);
                    pc.AddDateTime("NOW", mCreatedAt);
                    pc.AddDateTime("MAX_DATE", new DateTime(2999, 1, 1));
                    pc.AddString("USERNAME", aUser);
                    DB.ExecuteNonQuery(query, pc);
                }

                if (transStarted)
                    DB.CommitTransaction();

                // Returns the new or existing id. On the insert path, the author and owner names
                // and the document state fields stay unset, because no Load follows.
                return mIdFolder;
            }
            catch (Exception ex)
            {
                if (transStarted)
                {
                    try
                    {
                        DB.RollbackTransaction();
                    }
                    catch
                    {
                        // ignored
                    }
                }
                throw new Exception(ex.Message, ex);
            }
        }

        public void SetFolderState(string aFolderStateCode, long aIdUser, string aUser)
        {
            // Runs the folder change with the RM_FOLDER write first, then maps it onto the
            // document state. No transaction is opened here around both steps; each helper handles
            // its own.
            SetFolderState(aFolderStateCode, aUser, aIdUser, true);
            SetDocumentStateByFolderState(aFolderStateCode, aUser, aIdUser, true);
        }

        public void SetFolderOwner(long aIdOwner, long aIdUser, string aUser)
        {
            // Replaces the current owner unless aIdOwner already holds the role; the author is
            // left unchanged.
            SetFolderUser("OWNER", aIdOwner, aIdUser, aUser);
        }

        public List<CT_DocumentView> GetFolderDocuments()
        {
            // Lists every CREDITTOOL version linked to the folder, canceled ones included, newest
            // version first; the link's validity dates are not filtered. Versions removed by
            // DiscardLastVersion are absent because their link row is deleted.
            string query = @"SELECT D.IDDOCUMENT, D.VERSION, D.CREATEDAT, D.IDUSERCREATEDBY, D.LASTLYAUTHDATE, D.LASTLYAUTHBY, DS.CODE STATECODE,
											U.SURNAME || ' ' || U.FIRSTNAME CREATEDBY, A.SURNAME || ' ' || A.FIRSTNAME AUTHBY
										FROM RM_DOCINFOLDER DF 
										JOIN RM_DOCUMENT D ON (DF.IDDOCUMENT = D.IDDOCUMENT) 
										JOIN RM_DOCUMENTTYPE DT ON (D.IDDOCUMENTTYPE = DT.IDDOCUMENTTYPE) 
										JOIN RM_DOCUMENTSTATETYPE DS ON (D.IDDOCUMENTSTATETYPE = DS.IDDOCUMENTSTATETYPE) 
										JOIN RM_USER U ON (U.IDUSER = D.IDUSERCREATEDBY)
										LEFT OUTER JOIN RM_USER A ON (A.IDUSER = D.LASTLYAUTHBY)
										WHERE DF.IDFOLDER = @ID AND DT.CODE = 'CREDITTOOL'
						ORDER BY D.VERSION DESC";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", mIdFolder);
            var dt = new System.Data.DataTable();
            DB.FillDataTable(dt, query, pc);

            List<CT_DocumentView> retval = new List<CT_DocumentView>(dt.Rows.Count);
            CT_DocumentView tmp;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                tmp = new CT_DocumentView();
                // DataRow lookup by name falls back to a case-insensitive match, so these
                // mixed-case names read the upper-case column aliases.
                tmp.IdDocument = Convert.ToInt64(row["IdDocument"]);
                tmp.Version = Convert.ToInt32(row["Version"]);
                tmp.CreatedAt = Convert.ToDateTime(row["CreatedAt"]);
                tmp.IdUserCreatedBy = Convert.ToInt64(row["IdUserCreatedBy"]);
                tmp.UserCreatedBy = row["CREATEDBY"].ToString();
                // The authorization fields are filled only for versions that have been authorized
                // at some point; otherwise they keep their defaults.
                if (row["LastlyAuthDate"] != DBNull.Value)
                    tmp.LastlyAuthDate = Convert.ToDateTime(row["LastlyAuthDate"]);
                if (row["LastlyAuthBy"] != DBNull.Value)
                    tmp.LastlyAuthBy = Convert.ToInt64(row["LastlyAuthBy"]);
                if (row["AUTHBY"] != DBNull.Value)
                    tmp.UserLastlyAuthBy = row["AUTHBY"].ToString();
                tmp.StateCode = row["StateCode"].ToString();
                retval.Add(tmp);
            }

            return retval;
        }

        public long CreateNewVersion(long aIdUser, string aUser)
        {
            // Replaces the current version in one transaction. It cancels the current document,
            // inserts the next version cloned from it, carries the analysis link over, resets the
            // folder to INPROCESS and links the new document into the folder. Example: code
            // CT/YYYY/MM/000042 at version 2 creates version 3 with code CT/YYYY/MM/000042/3.
            bool transStarted = DB.BeginTransaction();
            try
            {
                // Cancels before mIdDocument changes, so the current version is hit. With
                // aUpdateRMdoc true the RM_DOCUMENT row also becomes CANCELED, which removes it
                // from GetActiveIdDocument.
                SetDocumentState(DOCSTATE_CANCELED, aUser, aIdUser, true);

                long oldIdDocument = mIdDocument;
                string query = @"SELECT RM_DOCUMENT_SEQ.NEXTVAL FROM DUAL";
                mIdDocument = DB.GetLongResult(query, null);
                // Counts on from the loaded version's number.
                mVersion++;
                mCreatedAt = DateTime.Now;
                mIdUserCreatedBy = aIdUser;
                query = @"INSERT INTO RM_DOCUMENT (IDDOCUMENT, CODE, NAME, VERSION, IDDOCUMENTTYPE, IDPARTNER, IDDOCUMENTSTATETYPE, IDUSERCREATEDBY, ISSUED, MANUALLYCREATED, CREATEDBY, CREATEDAT, IDDOCUMENTCLONEDFROM)
										 VALUES (@IDDOC, @CODE, 'Credit Tool', @VER, 2001, @IDPARTNER, 3, @IDUSER, @NOW, 'Y', @U, @NOW, @CLON)";
                ParameterCollection pc = new ParameterCollection(DB);
                pc.AddLong("IDDOC", mIdDocument);
                pc.AddString("CODE", mCode + "/" + mVersion);
                pc.AddLong("IDPARTNER", mIdPartner);
                pc.AddInt("VER", mVersion);
                pc.AddDateTime("NOW", mCreatedAt);
                pc.AddLong("IDUSER", aIdUser);
                pc.AddString("U", aUser);
                // Points the new version at the canceled one through IDDOCUMENTCLONEDFROM.
                pc.AddLong("CLON", oldIdDocument);
                DB.ExecuteNonQuery(query, pc);

                // Relationship rows are keyed by document. Without this copy for the new id,
                // Load's analysis lookup would find nothing for the new version.
                if (mIdAnalysisFolder != null)
                {
                    query = @"INSERT INTO RM_FOLDERRELATIONSHIP 
							(IDFOLDERRELATIONSHIP, IDFOLDER1, IDFOLDER2, IDDOCUMENT, IDFOLDERRELATIONSHIPTYPE, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
							VALUES (RM_FOLDERRELATIONSHIP_SEQ.NEXTVAL, @ID, @IDFAN, @IDDOC, 5, @NOW, @MAX_DATE, @U, @NOW)";
                    pc = new ParameterCollection(DB);
                    pc.AddLong("ID", mIdFolder);
                    pc.AddLong("IDFAN", Convert.ToInt64(mIdAnalysisFolder));
                    pc.AddLong("IDDOC", mIdDocument);
                    pc.AddDateTime("NOW", mCreatedAt);
                    pc.AddDateTime("MAX_DATE", new DateTime(2999, 1, 1));
                    pc.AddString("U", aUser);
                    DB.ExecuteNonQuery(query, pc);
                }

                // Uses the private overload, so the folder returns to INPROCESS without any
                // document state change; the new document's state comes only from its insert.
                SetFolderState(STATECODE_INPROCESS, aUser, aIdUser, true);

                query = @"INSERT INTO RM_DOCINFOLDER (IDDOCINFOLDER, IDFOLDER, IDDOCUMENT, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) 
										VALUES (RM_DOCINFOLDER_SEQ.NEXTVAL, @FOLDER, @ID, @NOW, @MAX_DATE, @USERNAME, @NOW)";
                pc = new ParameterCollection(DB);
                pc.AddLong("FOLDER", mIdFolder);
                pc.AddLong("ID", mIdDocument);
                pc.AddDateTime("NOW", mCreatedAt);
                pc.AddDateTime("MAX_DATE", new DateTime(2999, 1, 1));
                pc.AddString("USERNAME", aUser);
                DB.ExecuteNonQuery(query, pc);

                if (transStarted)
                    DB.CommitTransaction();

                return mIdDocument;
            }
            catch (Exception ex)
            {
                if (transStarted)
                {
                    try
                    {
                        DB.RollbackTransaction();
                    }
                    catch
                    {
                        // ignored
                    }
                }
                throw new Exception(ex.Message, ex);
            }
        }

        public long DiscardLastVersion(long aIdUser, string aUser)
        {
            // Cancels the loaded version, removes it from the folder and makes the highest
            // remaining version current again in INPROCESS state. Returns that version's id.
            bool transStarted = DB.BeginTransaction();
            try
            {
                SetDocumentState(DOCSTATE_CANCELED, aUser, aIdUser, true);

                // Deleting the link removes the version from every folder-based lookup, including
                // GetFolderDocuments and the query that follows.
                string query = @"DELETE FROM RM_DOCINFOLDER WHERE IDDOCUMENT = @ID";
                ParameterCollection pc = new ParameterCollection(DB);
                pc.AddLong("ID", mIdDocument);
                DB.ExecuteNonQuery(query, pc);

                // ROWNUM is applied outside the ordered subquery, so R = 1 is the remaining
                // version with the highest VERSION.
                query = @"SELECT IDDOCUMENT FROM (SELECT ROWNUM R, IDDOCUMENT FROM (SELECT D.IDDOCUMENT, D.VERSION
					  FROM RM_DOCINFOLDER DIF 
					  JOIN RM_DOCUMENT D ON D.IDDOCUMENT = DIF.IDDOCUMENT
					  WHERE DIF.IDFOLDER = @IDF
								ORDER BY D.VERSION DESC)) WHERE R = 1";
                pc = new ParameterCollection(DB);
                pc.AddLong("IDF", mIdFolder);
                mIdDocument = DB.GetLongResult(query, pc);

                // Must be set before SetDocumentState. Otherwise its canceled-version check would
                // swap mIdDocument for the active id, and the chosen version, often canceled by an
                // earlier CreateNewVersion, could not be reopened.
                mDocumentStateCode = DOCSTATE_INPROCESS;
                SetDocumentState(DOCSTATE_INPROCESS, aUser, aIdUser, true);

                if (transStarted)
                    DB.CommitTransaction();
                // After the commit, reloads every field for the restored version, including the
                // version number, the states and the analysis link. mIdDocument is now set, so
                // Load keeps it instead of resolving the active id.
                Load();

                return mIdDocument;
            }
            catch (Exception ex)
            {
                if (transStarted)
                {
                    try
                    {
                        DB.RollbackTransaction();
                    }
                    catch
                    {
                        // ignored
                    }
                }
                throw new Exception(ex.Message, ex);
            }
        }

        public void UzavritBezAnalyzy(long idUser, string userName)
        {
            // Closes with the CLOSEWOANA code, which also stamps DATECLOSED. The document state is
            // unchanged because the mapping ignores this code.
            SetFolderState(STATECODE_CLOSE_WITHOUT_ANALYSIS, idUser, userName);
        }

        public void PoslatNaAnalyzu(long idUser, string userName)
        {
            // Sets SENDTOANA. The document state is left as it is, because the mapping ignores
            // this code.
            SetFolderState(STATECODE_SEND_TO_ANALYSIS, idUser, userName);
        }

        public void Zrusit(long idUser, string userName)
        {
            // Sets the folder state only. The document is not canceled, so it remains the active
            // version for GetActiveIdDocument.
            SetFolderState(STATECODE_CANCELED, idUser, userName);
        }

        public void ZnovuOtevrit(long idUser, string userName)
        {
            // Sets INPROCESS, which through the mapping also sets the document back to INPROCESS.
            // DATECLOSED from an earlier close remains.
            SetFolderState(STATECODE_INPROCESS, idUser, userName);
        }

        public bool AreRelatedAnalysisInprocess()
        {
            // With no linked analysis folder the result is true. Otherwise it is true only when
            // that folder's state code is INPROCESS.
            if (mIdAnalysisFolder == null)
            {
                return true;
            }
            else
            {
                string query = @"SELECT COUNT(1) FROM RM_FOLDER F JOIN RM_FOLDERSTATETYPE FST ON FST.IDFOLDERSTATETYPE = F.IDFOLDERSTATETYPE
											WHERE F.IDFOLDER = @ID AND FST.CODE = 'INPROCESS'";
                ParameterCollection pc = new ParameterCollection(DB);
                pc.AddLong("ID", mIdAnalysisFolder);
                return (DB.GetLongResult(query, pc) == 1);
            }
        }

        #endregion

        #region Static Methods

        public static string GetDefaultFolderName(string aPartnerName)
        {
            // Produces CT - followed by the partner name, a comma and today's date in yyyy_MM_dd
            // form.
            return String.Format("CT - {0}, {1}", aPartnerName, DateTime.Now.ToString("yyyy_MM_dd"));
        }

        public static CT_Folder GetFolderByIdDocument(long aIdDocument)
        {
            // Finds the CREDITTOOL folder that holds the document, without checking the link's
            // validity dates, and loads that exact version rather than the active one.
            string query = @"SELECT DF.IDFOLDER
							FROM RM_DOCINFOLDER DF 
							JOIN RM_FOLDER F ON (F.IDFOLDER = DF.IDFOLDER)
							JOIN RM_FOLDERTYPE FT ON (F.IDFOLDERTYPE = FT.IDFOLDERTYPE) 
							WHERE DF.IDDOCUMENT = @ID AND FT.CODE = 'CREDITTOOL'";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", aIdDocument);
            return new CT_Folder(DB.GetLongResult(query, pc), aIdDocument);
        }

        public static CT_Folder CreateFolder(long aIdPartner, string aFolderName, string aNote, long aIdUser, string aUser)
        {
            // Builds an unsaved instance through the private constructor and saves it. Saving
            // creates the folder, its roles, its state, the partner link and version 1, and the
            // returned object carries the new ids and code.
            CT_Folder tmpObject = new CT_Folder();
            tmpObject.mIdPartner = aIdPartner;
            tmpObject.Name = aFolderName;
            tmpObject.Note = aNote;
            tmpObject.mIdFolderAuthor = aIdUser;
            tmpObject.mIdFolderOwner = aIdUser;
            tmpObject.Save(aIdUser, aUser);
            return tmpObject;
        }

        public static List<CT_FolderView> GetPartnerFolders(string aIdPartners, bool aIncludeCanceled)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            #region Query
            // aIdPartners is a comma-separated id list. Each entry is trimmed of spaces, single
            // quotes, tabs and line breaks and must parse as a long; entries that fail are
            // dropped. Example: "12, '34',x" binds @IDP0 = 12 and @IDP1 = 34 and builds IN (@IDP0,
            // @IDP1); only parameter names reach the SQL text.
            ParameterCollection pc = new ParameterCollection(DB);
            List<string> partnerParams = new List<string>();
            foreach (string idPartner in (aIdPartners ?? string.Empty).Split(','))
            {
                long id;
                if (long.TryParse(idPartner.Trim(' ', '\'', '\t', '\r', '\n'), out id))
                {
                    string paramName = "IDP" + partnerParams.Count;
                    pc.AddLong(paramName, id);
                    partnerParams.Add("@" + paramName);
                }
            }
            // With no valid id the list becomes NULL, and IN (NULL) matches no row, so empty or
            // null input returns an empty list.
            string partnerList = partnerParams.Count > 0 ? string.Join(", ", partnerParams) : "NULL";
            // Returns one row per folder and linked non-canceled CREDITTOOL document whose folder
            // state row is valid now. Author and owner come from outer joins on fixed user type
            // ids, so a missing one gives a blank name. ESS comes from a subquery over analysis
            // folders linked to the same document. PARTNER picks NAME or surname and first name
            // according to the partner type columns.
            string query = @"SELECT F.IDFOLDER, F.CODE, F.NAME, F.CREATEDAT, FST.NAME STATENAME, FST.CODE STATECODE, FS.VALIDFROM STATEFROM, 
								A.SURNAME || ' ' || A.FIRSTNAME AUTHOR, O.SURNAME || ' ' || O.FIRSTNAME OWNERNAME, F.LASTLYEDITEDAT EDITEDAT,
								(SELECT (SELECT DECODE(COUNT(1), 0, 'Ne', 'Ano') FROM ID_CORPANALYSISREL WHERE IDANALYSIS = F2.IDFOLDER AND @NOW BETWEEN VALIDFROM AND VALIDTO)
										FROM RM_DOCINFOLDER DIF2
										JOIN RM_FOLDER F2 ON F2.IDFOLDER = DIF2.IDFOLDER
										JOIN RM_FOLDERTYPE FT2 ON FT2.IDFOLDERTYPE = F2.IDFOLDERTYPE
										WHERE DIF2.IDDOCUMENT = DF.IDDOCUMENT AND @NOW BETWEEN DIF2.VALIDFROM AND DIF2.VALIDTO AND FT2.CODE = 'ANALYSISFILE_CORP') ESS,
								P.IDPARTNER,
								DECODE(P.IDPARTNERTYPE, 1, P.NAME, 3, P.NAME, 4, DECODE(P.IDPARTNERTYPE2, 1, P.NAME, 3, P.NAME, P.SURNAME || ' ' || P.FIRSTNAME1), P.SURNAME || ' ' || P.FIRSTNAME1) PARTNER,
								DECODE(P.IDPARTNER_SUCCESSOR, NULL, 'N', 'Y') HASPARTNERSUCCESOR,
								DECODE(P.FUSION_ACCEPTEDAT, NULL, 'N', 'Y') ISPARTNEROBSOLETE 
							FROM RM_PARTNERFOLDER PF 
							JOIN RM_FOLDER F ON (PF.IDFOLDER = F.IDFOLDER) 
							JOIN RM_FOLDERSTATE FS ON (F.IDFOLDER = FS.IDFOLDER) 
							JOIN RM_FOLDERSTATETYPE FST ON (F.IDFOLDERSTATETYPE = FST.IDFOLDERSTATETYPE) 
							JOIN RM_DOCINFOLDER DF ON (DF.IDFOLDER = F.IDFOLDER)
							JOIN RM_DOCUMENT D ON (DF.IDDOCUMENT = D.IDDOCUMENT) 
							JOIN RM_DOCUMENTTYPE DT ON (D.IDDOCUMENTTYPE = DT.IDDOCUMENTTYPE) 
							JOIN RM_DOCUMENTSTATETYPE DS ON (D.IDDOCUMENTSTATETYPE = DS.IDDOCUMENTSTATETYPE) 
							JOIN RM_PARTNER P ON P.IDPARTNER = PF.IDPARTNER
							LEFT OUTER JOIN RM_FOLDERUSER FA ON (F.IDFOLDER = FA.IDFOLDER AND FA.IDFOLDERUSERTYPE = 1 AND @NOW BETWEEN FA.VALIDFROM AND FA.VALIDTO) 
							LEFT OUTER JOIN RM_USER A ON (FA.IDUSER = A.IDUSER) 
							LEFT OUTER JOIN RM_FOLDERUSER FO ON (F.IDFOLDER = FO.IDFOLDER AND FO.IDFOLDERUSERTYPE = 2 AND @NOW BETWEEN FO.VALIDFROM AND FO.VALIDTO) 
							LEFT OUTER JOIN RM_USER O ON (FO.IDUSER = O.IDUSER) 
							WHERE P.IDPARTNER IN (" + partnerList + ") AND F.IDFOLDERTYPE = (SELECT IDFOLDERTYPE FROM RM_FOLDERTYPE WHERE CODE = 'CREDITTOOL')\n" +
                             "\t\t\t\t\tAND DT.CODE = 'CREDITTOOL' AND DS.CODE <> 'CANCELED'\n" +
                             "\t\t\t\t\tAND @NOW BETWEEN FS.VALIDFROM AND FS.VALIDTO\n" +
                             "\t\t\t\t\tAND DT.CODE = 'CREDITTOOL' AND DS.CODE <> 'CANCELED'";
            // Folder-level cancellation is filtered here, separately from the document-level
            // CANCELED check in the query above.
            if (!aIncludeCanceled)
                query += " AND FST.CODE <> 'CANCELED'";
            // Appended after the optional filter so that ORDER BY stays last; folders created most
            // recently come first.
            query += " ORDER BY F.CREATEDAT DESC";
            pc.AddDateTime("NOW", DateTime.Now);
            DB.FillDataTable(dt, query, pc);
            #endregion

            List<CT_FolderView> retval = new List<CT_FolderView>(dt.Rows.Count);
            CT_FolderView tmp;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                tmp = new CT_FolderView();
                tmp.IdFolder = Convert.ToInt64(row["IdFolder"]);
                tmp.Code = row["Code"].ToString();
                tmp.Name = row["Name"].ToString();
                tmp.StateCode = row["StateCode"].ToString();
                tmp.StateName = row["StateName"].ToString();
                // STATEFROM comes from the inner-joined state row valid now, so it is never DBNull
                // in these rows.
                tmp.StateFrom = Convert.ToDateTime(row["StateFrom"]);
                tmp.ESS = row["ESS"].ToString();
                tmp.Author = row["Author"].ToString();
                tmp.CreatedAt = Convert.ToDateTime(row["CreatedAt"]);
                if (row["EditedAt"] != DBNull.Value)
                    tmp.EditedAt = Convert.ToDateTime(row["EditedAt"]);
                tmp.IdPartner = Convert.ToInt64(row["IdPartner"]);
                tmp.Partner = row["PARTNER"].ToString();
                // Both flags come from DECODE in the query, which yields Y or N.
                tmp.HasPartnerSuccesor = row["HASPARTNERSUCCESOR"].ToString() == "Y";
                tmp.IsPartnerObsolete = row["ISPARTNEROBSOLETE"].ToString() == "Y";
                retval.Add(tmp);
            }

            return retval;
        }


		public static long GetPartnerIdFolderByCode ( string code )
		{
			// Matches a folder of any type by code and returns whatever GetLongResult yields for
			// that query.
			string query = "SELECT F.IDFOLDER FROM RM_FOLDER F WHERE F.CODE = @C";
			ParameterCollection pc = new ParameterCollection ( DB );
			pc.AddString ( "C", code );

			return DB.GetLongResult ( query, pc );

		}

        #endregion

        #region BusObject Overrides

        public override string DisplayField
        {
            // The folder code serves as the display text.
            get { return Code; }
        }

        #endregion
    }
}
