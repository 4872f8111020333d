using System;
using System.Data;
using cz.belletix.db;

namespace cz.belletix.ISRCorporateBase
{
    /// <summary>
    /// Spis uverove analyzy: typ spisu je proces analyzy (SIMPLE / STANDART), dokument CREDITANALYSIS
    /// nese data analyzy, ANALYSIS/BACKPAPERS/QUESTIONS prilohy; spis CreditToolu je s nim svazan
    /// v RM_FOLDERRELATIONSHIP (IDFOLDER1 = spis CT, IDFOLDER2 = spis analyzy).
    /// </summary>
    public class isrRcbAnalysisFolder : isrFolder
    {
        public isrRcbAnalysisFolder(DBLib db, DBLib dbWf, long idFolder)
            : base(db, dbWf, idFolder)
        {
        }

        public string AnalysisProcess { get { return TypeCode; } }
        public long IdCAExtDoc { get { return GetDocumentByType("CREDITANALYSIS"); } }
        public long IdAnalysisDoc { get { return GetDocumentByType("ANALYSIS"); } }
        public long IdBackpapersDoc { get { return GetDocumentByType("BACKPAPERS"); } }
        public long IdQuestionsDoc { get { return GetDocumentByType("QUESTIONS"); } }
        public long IdFolderCreditTool { get { return GetRelatedCT(); } }

        /// <summary>
        /// Spis CreditToolu, ke kteremu analyza patri (platna vazba, jinak posledni ukoncena), jinak 0.
        /// </summary>
        public long GetRelatedCT()
        {
            string query = @"SELECT REL.IDFOLDER1 FROM RM_FOLDERRELATIONSHIP REL
                            WHERE REL.IDFOLDER2 = @ID ORDER BY REL.VALIDTO DESC";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", ID);
            return DB.GetLongResult(query, pc);
        }

        /// <summary>
        /// Prilohy dokumentu analyzy (RM_ATTACHMENT).
        /// </summary>
        public DataTable GetAnalysisDocuments()
        {
            string query = @"SELECT A.IDATTACHMENT IDUSDOC, A.ORIGINALFILENAME FILENAME, A.CONTENTLENGTH FILESIZE,
                                COALESCE(U.AUTHNAME, '') CREATEDBY, A.CREATEDAT, A.IDSTEPCREATEDAT, A.IDUSERCREATEDBY, A.FLAG
                            FROM RM_ATTACHMENT A
                            LEFT JOIN RM_USER U ON U.IDUSER = A.IDUSERCREATEDBY
                            WHERE A.IDDOCUMENT = @ID AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO
                            ORDER BY A.IDATTACHMENT";
            ParameterCollection pc = new ParameterCollection(DB);
            pc.AddLong("ID", IdAnalysisDoc);
            pc.AddDateTime("NOW", DateTime.Now);
            DataTable dt = new DataTable();
            DB.FillDataTable(dt, query, pc);
            return dt;
        }
    }

    /// <summary>
    /// Spis analyzy, jak ho ctou formulare informaci z CreditToolu.
    /// </summary>
    public class isrMimemexAnalysisFolder : isrFolder
    {
        public isrMimemexAnalysisFolder(DBLib db, DBLib dbWf, long idFolder)
            : base(db, dbWf, idFolder)
        {
        }
    }

    /// <summary>
    /// Partner (RM_PARTNER).
    /// </summary>
    public class isrPartner
    {
        public long ID { get; private set; }
        public string Name { get; private set; }

        public isrPartner(DBLib db, long idPartner)
        {
            ID = idPartner;
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ID", idPartner);
            Name = db.GetResult("SELECT NAME FROM RM_PARTNER WHERE IDPARTNER = @ID", pc);
        }
    }
}
