/*
 * On construction, loads one ISR folder row with its type code, state code, first partner and
 * close date. It then answers document and workflow queries about that folder. Every instance
 * query filters on the ID set in the constructor, and subclasses build their own folder views from
 * TypeCode and GetDocumentByType.
 */
using System;
using System.Data;
using cz.belletix.db;

namespace cz.belletix.ISRCorporateBase
{
    /// <summary>
    /// Spis ISR (RM_FOLDER) s partnerem, stavem a dokumenty podle typu.
    /// </summary>
    public class isrFolder
    {
        protected DBLib DB;
        protected DBLib DB_WF;

        public long ID { get; protected set; }
        public string Name { get; protected set; }
        public string Code { get; protected set; }
        public string TypeCode { get; protected set; }
        public string StateCode { get; protected set; }
        public DateTime DateClosed { get; protected set; }
        public long IdPartner { get; protected set; }
        public bool IsLoaded { get; protected set; }

        /// <summary>
        /// Load is virtual and is called here, so an override in a derived class runs before that
        /// class's constructor body.
        /// </summary>
        public isrFolder(DBLib db, DBLib dbWf, long idFolder)
        {
            DB = db;
            DB_WF = dbWf;
            ID = idFolder;
            Load();
        }

        protected virtual void Load()
        {
            // Left joins keep a folder whose type or state is missing, and those codes then read
            // as empty strings. The partner is the lowest partner id linked to the folder.
            string query = @"SELECT F.*, FT.CODE TYPECODE, FST.CODE STATECODE,
                                (SELECT MIN(PF.IDPARTNER) FROM RM_PARTNERFOLDER PF WHERE PF.IDFOLDER = F.IDFOLDER) IDPARTNER
                            FROM RM_FOLDER F
                            LEFT JOIN RM_FOLDERTYPE FT ON FT.IDFOLDERTYPE = F.IDFOLDERTYPE
                            LEFT JOIN RM_FOLDERSTATETYPE FST ON FST.IDFOLDERSTATETYPE = F.IDFOLDERSTATETYPE
                            WHERE F.IDFOLDER = @ID";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", ID);
            DataTable dt = new DataTable();
            DB.FillDataTable(dt, query, pc);
            // With no matching row, the properties stay at their defaults and IsLoaded stays
            // false; this is the only sign of a missing folder.
            if (dt.Rows.Count == 0)
                return;
            DataRow row = dt.Rows[0];
            Name = row["NAME"].ToString();
            Code = row["CODE"].ToString();
            TypeCode = row["TYPECODE"].ToString();
            StateCode = row["STATECODE"].ToString();
            // A folder with no partner keeps IdPartner at 0.
            if (row["IDPARTNER"] != DBNull.Value)
                IdPartner = Convert.ToInt64(row["IDPARTNER"]);
            // DATECLOSED is read only when F.* returns such a column and its value is not null;
            // otherwise DateClosed stays DateTime.MinValue.
            if (dt.Columns.Contains("DATECLOSED") && row["DATECLOSED"] != DBNull.Value)
                DateClosed = Convert.ToDateTime(row["DATECLOSED"]);
            IsLoaded = true;
        }

        /// <summary>
        /// Platny dokument spisu daneho typu (RM_DOCINFOLDER, RM_DOCUMENTTYPE.CODE), jinak 0.
        /// </summary>
        protected long GetDocumentByType(string typeCode)
        {
            // Only links valid now count, with both VALIDFROM and VALIDTO inclusive; when several
            // documents match, the highest id wins.
            string query = @"SELECT MAX(D.IDDOCUMENT)
                            FROM RM_DOCINFOLDER DF
                            JOIN RM_DOCUMENT D ON D.IDDOCUMENT = DF.IDDOCUMENT
                            JOIN RM_DOCUMENTTYPE DT ON DT.IDDOCUMENTTYPE = D.IDDOCUMENTTYPE
                            WHERE DF.IDFOLDER = @ID AND DT.CODE = @CODE AND @NOW BETWEEN DF.VALIDFROM AND DF.VALIDTO";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", ID);
            pc.AddString("CODE", typeCode);
            pc.AddDateTime("NOW", DateTime.Now);
            return DB.GetLongResult(query, pc);
        }

        /// <summary>
        /// Otevre dokument spisu k editaci: jde jen u rozpracovaneho dokumentu.
        /// </summary>
        public bool OpenDocumentForEdit(long idDocument, long idUser, string shortName)
        {
            // Only the document's state is checked: the result is true when the document is in
            // INPROCESS.
            string query = @"SELECT COUNT(*) FROM RM_DOCUMENT D
                            JOIN RM_DOCUMENTSTATETYPE DS ON DS.IDDOCUMENTSTATETYPE = D.IDDOCUMENTSTATETYPE
                            WHERE D.IDDOCUMENT = @ID AND DS.CODE = 'INPROCESS'";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", idDocument);
            return DB.GetLongResult(query, pc) > 0;
        }

        /// <summary>
        /// Aktivni krok workflow spisu (STEP.IDPROCESS = spis), jinak 0.
        /// </summary>
        public static long GetFolderActiveStep(DBLib db, DBLib dbWf, long idFolder)
        {
            // Static, and runs on the workflow connection only; when several steps are active, the
            // highest step id is returned.
            ParameterCollection pc = new ParameterCollection(dbWf);
            pc.AddLong("ID", idFolder);
            return dbWf.GetLongResult("SELECT MAX(IDSTEP) FROM STEP WHERE IDPROCESS = @ID AND ACTIVE = 'Y'", pc);
        }
    }
}
