/*
 * Loads the mandatory manager documents for one ESS limit or one partner, wraps each result row in
 * a DocumentMS, and keeps the list in the ASP.NET application cache for 20 minutes. Both lookup
 * methods follow the same path. On a cache miss they run one parameterized query, map the rows to
 * objects, insert the list into the cache and return it. On a hit they return the cached list
 * unchanged. Callers must run inside an HTTP request, because HttpContext.Current supplies the
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using cz.belletix.db;
using System.Web.Caching;
using System.Web;

namespace NORSATIX.Isor.Common.Common
{
    /// <summary>
    /// The class keeps no state of its own; all shared state lives in the application cache, so
    /// every request and user sees the same cached lists.
    /// </summary>
    public class CommonESS
    {
        /// <summary>
        /// Vrací seznam MS dokumentů povinných k dokončení předaný ESS limitu, pokud nejsou uloženy v cashi, jsou načteny z DB
        /// </summary>
        /// <param name="db">spojení k databázi</param>
        /// <param name="limitEssUID">Id ESS limitu</param>
        public static List<DocumentMS> GetLimitMsDocuments(DBLib db, long limitEssUID)
        {
            List<DocumentMS> documents;

            // The key is the prefix plus the id, so limit 42 uses "ISOR_LimitMsDocuments_42".
            // Separate prefixes keep limit and partner lists apart even when their ids are equal.
            // An empty result list is not null, so it is cached and later counts as a hit too.
            if (HttpContext.Current.Cache["ISOR_LimitMsDocuments_" + limitEssUID] == null)
            {
                #region Načtení seznamu dokumentů
                // First picks folders that hold a non-canceled DMZI/001 or DMZD/001 document
                // linked to the limit's document item by a currently valid DMZI-ESSDOC
                // relationship. It then returns the DMDO/001 manager documents in those folders
                // that are not canceled and are mandatory ('M') for their folder, newest first.
                // Validity windows are checked against the database SYSDATE, not the web server
                // clock.
                string sql = @"SELECT DM.IDMANAGERDOCUMENT, DM.NAME, DM.CREATEDAT,
											 RM_Document_pkg.GetDocumentStateCODE(doc.iddocument) STATE,
											 RM_DocManager_pkg.GenerateManDocPrintCode(dm.IdManagerDocument) PRINTCODE
										FROM RM_DOCINFOLDER DIF
										JOIN RM_DOCUMENT DOC ON DIF.IDDOCUMENT = DOC.IDDOCUMENT
										JOIN RM_DOCUMENTITEM DI ON DOC.IDDOCUMENT = DI.IDDOCUMENT
										JOIN RM_DOCUMENTITEMEX DIE ON DI.IDDOCUMENTITEM = DIE.IDDOCUMENTITEM
										JOIN RM_MANAGERDOCUMENT DM ON DIE.IDMANAGERDOCUMENT = DM.IDMANAGERDOCUMENT
										JOIN RM_MANAGERDOCUMENTTYPE DMT ON DM.IDMANAGERDOCUMENTTYPE = DMT.IDMANAGERDOCUMENTTYPE
										WHERE DIF.IDFOLDER IN (SELECT DIF.IDFOLDER
															  FROM ID_CORPLIMITPROPERTY L
															  JOIN RM_DOCITEMRELATIONSHIP REL ON REL.IDDOCUMENTITEM2 = L.IDDOCUMENTITEM
															  JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENTITEM = REL.IDDOCUMENTITEM1
															  JOIN RM_DOCUMENT DOC ON DOC.IDDOCUMENT = DI.IDDOCUMENT
															  JOIN RM_DOCUMENTSTATETYPE DS ON DS.IDDOCUMENTSTATETYPE = DOC.IDDOCUMENTSTATETYPE
															  JOIN RM_DOCINFOLDER DIF ON DIF.IDDOCUMENT = DOC.IDDOCUMENT
															  WHERE L.LIMIT_UID = @ID
															  AND DS.CODE <> 'CANCELED'
															  AND REL.IDDOCITEMRELATIONSHIPTYPE = (SELECT IDDOCITEMRELATIONSHIPTYPE
																									FROM RM_DOCITEMRELATIONSHIPTYPE
																									WHERE CODE = 'DMZI-ESSDOC'
																									AND SYSDATE BETWEEN VALIDFROM AND VALIDTO)
															  AND DOC.IDDOCUMENTTYPE IN (SELECT IDDOCUMENTTYPE
																						  FROM RM_DOCUMENTTYPE
																						  WHERE CODE IN ('DMZI/001', 'DMZD/001')
																						  AND SYSDATE BETWEEN VALIDFROM AND VALIDTO)
															  AND SYSDATE BETWEEN REL.VALIDFROM AND REL.VALIDTO)
										  AND IDDOCUMENTTYPE = (SELECT IDDOCUMENTTYPE FROM RM_DOCUMENTTYPE WHERE CODE = 'DMDO/001' AND SYSDATE BETWEEN VALIDFROM AND VALIDTO)
										  AND RM_Document_pkg.GetDocumentStateCode(DOC.IDDOCUMENT) != 'CANCELED'
										  AND RM_DocManager_pkg.IsMandatoryDocument(DM.IDMANAGERDOCUMENTTYPE, DIF.IDFOLDER) = 'M'
									  ORDER BY DM.CREATEDAT DESC";
                #endregion

                // The table is disposed once the rows are copied out; the returned list holds only
                // the copied values.
                using (DataTable dt = new DataTable())
                {
                    ParameterCollection prmCollection = new ParameterCollection(db);
                    // The value added under the name "ID" is the one the query reads as @ID.
                    prmCollection.AddLong("ID", limitEssUID);
                    db.FillDataTable(dt, sql, prmCollection);

                    #region Přidání dokumentů do listu
                    documents = new List<DocumentMS>();

                    foreach(DataRow row in dt.Rows)
                    {
                        // Rows are added in query order, so the list stays newest first. A null
                        // NAME, PRINTCODE or STATE becomes an empty string through
                        // DBNull.ToString. A null IDMANAGERDOCUMENT or CREATEDAT makes Convert
                        // throw, and that exception leaves the method before anything is cached.
                        documents.Add(new DocumentMS(Convert.ToInt64(row["IDMANAGERDOCUMENT"]), row["NAME"].ToString(), row["PRINTCODE"].ToString(), row["STATE"].ToString(), Convert.ToDateTime(row["CREATEDAT"])));
                    }
                    #endregion
                }

                #region Uložení do cache
                // The expiry is absolute. An entry inserted at minute 0 is dropped at minute 20
                // however often it is read, so database changes appear after at most 20 minutes.
                // Insert replaces any existing entry with the same key.
                HttpContext.Current.Cache.Insert("ISOR_LimitMsDocuments_" + limitEssUID, documents, null, DateTime.Now.AddMinutes(20), Cache.NoSlidingExpiration);
                #endregion
            }
            else
            {
                // This returns the cached instance itself. A caller that adds or removes items
                // changes the list that every later caller receives until the entry expires.
                return (List<DocumentMS>)HttpContext.Current.Cache["ISOR_LimitMsDocuments_" + limitEssUID];
            }

            return documents;
        }

        /// <summary>
        /// Vrací seznam MS dokumentů povinných k uzavření Partnerské složky, pokud nejsou uloženy v cashi, jsou načteny z DB
        /// </summary>
        /// <param name="db">spojení k databázi</param>
        /// <param name="idPartner">Id partnera</param>
        public static List<DocumentMS> GetPartnerMsDocuments(DBLib db, long idPartner)
        {
            // Follows the same cache-miss and cache-hit flow as GetLimitMsDocuments, keyed by the
            // partner id instead of the limit id.
            List<DocumentMS> documents;

            if (HttpContext.Current.Cache["ISOR_PartnerMsDocuments_" + idPartner] == null)
            {
                #region Načtení seznamu dokumentů
                // Takes every folder linked to the partner through RM_PARTNERFOLDER for which
                // RM_ManDocFldr_pkg.IsManDocFldrWithESSRel returns 'Y'. It then applies the same
                // DMDO/001, not-canceled and mandatory filter, in the same newest-first order, as
                // the limit query.
                string sql = @"SELECT DM.IDMANAGERDOCUMENT, DM.NAME, DM.CREATEDAT,
											 RM_Document_pkg.GetDocumentStateCODE(doc.iddocument) STATE,
											 RM_DocManager_pkg.GenerateManDocPrintCode(dm.IdManagerDocument) PRINTCODE
										FROM RM_DOCINFOLDER DIF
										JOIN RM_DOCUMENT DOC ON DIF.IDDOCUMENT = DOC.IDDOCUMENT
										JOIN RM_DOCUMENTITEM DI ON DOC.IDDOCUMENT = DI.IDDOCUMENT
										JOIN RM_DOCUMENTITEMEX DIE ON DI.IDDOCUMENTITEM = DIE.IDDOCUMENTITEM
										JOIN RM_MANAGERDOCUMENT DM ON DIE.IDMANAGERDOCUMENT = DM.IDMANAGERDOCUMENT
										JOIN RM_MANAGERDOCUMENTTYPE DMT ON DM.IDMANAGERDOCUMENTTYPE = DMT.IDMANAGERDOCUMENTTYPE
										JOIN RM_PARTNERFOLDER PF ON PF.IDFOLDER = DIF.IDFOLDER
										WHERE PF.IDPARTNER = @ID AND RM_ManDocFldr_pkg.IsManDocFldrWithESSRel(DIF.IDFOLDER) = 'Y'
										  AND IDDOCUMENTTYPE = (SELECT IDDOCUMENTTYPE FROM RM_DOCUMENTTYPE WHERE CODE = 'DMDO/001' AND SYSDATE BETWEEN VALIDFROM AND VALIDTO)
										  AND RM_Document_pkg.GetDocumentStateCode(DOC.IDDOCUMENT) != 'CANCELED'
										  AND RM_DocManager_pkg.IsMandatoryDocument(DM.IDMANAGERDOCUMENTTYPE, DIF.IDFOLDER) = 'M'
									  ORDER BY DM.CREATEDAT DESC";
                #endregion

                using (DataTable dt = new DataTable())
                {
                    ParameterCollection prmCollection = new ParameterCollection(db);
                    prmCollection.AddLong("ID", idPartner);
                    db.FillDataTable(dt, sql, prmCollection);

                    #region Přidání dokumentů do listu
                    documents = new List<DocumentMS>();

                    foreach (DataRow row in dt.Rows)
                    {
                        documents.Add(new DocumentMS(Convert.ToInt64(row["IDMANAGERDOCUMENT"]), row["NAME"].ToString(), row["PRINTCODE"].ToString(), row["STATE"].ToString(), Convert.ToDateTime(row["CREATEDAT"])));
                    }
                    #endregion
                }

                #region Uložení do cache
                // Uses its own key prefix with the same 20-minute absolute expiry, so partner
                // entries expire independently of limit entries.
                HttpContext.Current.Cache.Insert("ISOR_PartnerMsDocuments_" + idPartner, documents, null, DateTime.Now.AddMinutes(20), Cache.NoSlidingExpiration);
                #endregion
            }
            else
            {
                return (List<DocumentMS>)HttpContext.Current.Cache["ISOR_PartnerMsDocuments_" + idPartner];
            }

            return documents;
        }
    }

    /// <summary>
    /// Holds one row of either query. All properties have public setters, so callers can alter the
    /// instances held in the cached lists.
    /// </summary>
    public class DocumentMS
    {
        private Int64 _idManagerDocument;
        private string _name;
        private string _printCode;
        private string _state;
        private DateTime _createdAt;

        /// <summary>
        /// Id ManagerDocument
        /// </summary>
        public Int64 IdManagerDocument { get { return _idManagerDocument; } set { _idManagerDocument = value; } }
        /// <summary>
        /// Název dokumentu
        /// </summary>
        public string Name { get { return _name; } set { _name = value; } }
        /// <summary>
        /// Tisková čárová značka dokumentu
        /// </summary>
        public string PrintCode { get { return _printCode; } set { _printCode = value; } }
        /// <summary>
        /// Kód stavu dokumentu
        /// </summary>
        public string State { get { return _state; } set { _state = value; } }
        /// <summary>
        /// Datum vytvoření dokumentu
        /// </summary>
        public DateTime CreatedAt { get { return _createdAt; } set { _createdAt = value; } }

        /// <summary>
        /// Text zobrazovaný ve Vazbách
        /// </summary>
        public string DisplayText
        {
            get
            {
                // For example, PrintCode "X1" and Name "Report" give "X1 - Report". A print code
                // that was null in the database became an empty string, which yields " - Report".
                return string.Format("{0} - {1}", this.PrintCode, Name);
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DocumentMS(Int64 idManDoc, string name, string printCode, string state, DateTime createdAt)
        {
            IdManagerDocument = idManDoc;
            Name = name;
            PrintCode = printCode;
            State = state;
            CreatedAt = createdAt;
        }
    }
}
