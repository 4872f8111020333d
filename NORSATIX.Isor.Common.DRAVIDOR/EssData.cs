/*
 * Reads corporate limit, sublimit, collateral, partner and option data from the database through
 * DBLib and ParameterCollection, and maintains folder user and role assignments for an approval
 * workflow. Most methods build an SQL string, bind values by name, fill a DataTable and return it
 * or reduce its rows to a date, a flag, an id array or a list of LimitInfo or PartnerInfo. Most
 * queries bind @NOW to DateTime.Now and keep only rows whose VALIDFROM–VALIDTO window contains it,
 * so closed history rows drop out. Dates stored as dot-separated text go through ToValidDate.
 * ChangeAnalysisUser runs AddFolderRoleUser, SetFolderUser and the workflow step helpers inside
 * one transaction on two connections. GetOpceForKu loads a limit row and its option attributes and
 * hands them to FillOpce, which reports ambiguous data by clearing a caller-owned ref flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using cz.belletix.db;
using NORSATIX.Isor.Common.Lists;

using cz.ctgroup.workflow.workflowbase;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
	/// <summary>
	/// Static query helpers with no instance state; the logger and role constants are the only
	/// shared members, and every method takes its DBLib connection from the caller.
	/// </summary>
	internal class EssData
	{
		/// <summary>
		/// Used only by FillOpce, which logs each ambiguity it finds at info level with the row
		/// type and id.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Role ids compared with aIdRole in ChangeAnalysisUser and AddFolderRoleUser, where the
		/// role id is written to the IDUSERGROUP column of RM_FOLDERROLEUSER.
		/// </summary>
		public const long USERROLE_AM = 21001;
		public const long USERROLE_ANA = 21002;
        public const long USERROLE_ADMIN = 21003;

		/// <summary>
		/// Returns the latest maturity date found among the maturity-flagged attributes of the
		/// limit's attribute groups, boxed as a nullable DateTime, or null when no stored value
		/// parses as a date.
		/// </summary>
		public static object GetLimitMaturity(DBLib aDb, long aIdDocumentItem)
		{
			ParameterCollection parCol = new ParameterCollection(aDb);
			// Only groups linked through ID_ATTRGROUPPARTNERREL count; when that link names a
			// sublimit, the sublimit must also be valid now, while a link with no sublimit passes
			// through the LEFT JOIN unfiltered. The ORDER BY does not decide the result, because
			// the loop below keeps the maximum.
			string query = @"SELECT A.VALUE 
								from ID_CORPLIMITATTRGROUP G
								JOIN ID_CORPLIMITATTRIBUTE A ON (A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP) 
								JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
								join id_limattributetype AT on AT.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
								LEFT JOIN ID_CORPSUBLIMIT SL ON SL.IDCORPSUBLIMIT = REL.IDCORPSUBLIMIT
								WHERE G.IDDOCUMENTITEM = @IDDI AND AT.IS_MATURITY = 1 and @NOW BETWEEN G.VALIDFROM AND G.VALIDTO 
								AND A.VALUE IS NOT NULL  AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO
								AND (REL.IDCORPSUBLIMIT IS NULL OR @NOW BETWEEN SL.VALIDFROM AND SL.VALIDTO)
								ORDER BY NVL(A.LASTLYEDITEDAT, A.CREATEDAT) DESC";
			parCol.AddLong("IDDI", aIdDocumentItem);
			parCol.AddDateTime("NOW", DateTime.Now);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, parCol);
			
			DateTime? ret = null;
			foreach (DataRow dtr in result.Rows)
			{
				DateTime? tmp = ToValidDate(dtr["VALUE"]);
				// A null or unparseable tmp never replaces an earlier date, because comparing with
				// null is false. For example, rows that parse to a later date, then null, then an
				// earlier date leave ret at the later date. If no row parses, ret stays null.
				if (ret != null && !(tmp > ret)) continue;
				ret = tmp;
			}

			return ret;
		}

		/// <summary>
		/// Same maximum-date reduction as GetLimitMaturity, but only for attribute groups linked to
		/// the given sublimit. The sublimit's own validity window is not checked.
		/// </summary>
		public static object GetSublimitMaturity(DBLib aDb, long aIdDocumentItem, long aIdCorpSublimit)
		{
			ParameterCollection parCol = new ParameterCollection(aDb);
			string query = @"SELECT A.VALUE 
								FROM ID_LIMATTRGROUPTYPE GT 
								JOIN ID_CORPLIMITATTRGROUP G ON (G.IDLIMATTRGROUPTYPE = GT.IDLIMATTRGROUPTYPE) 
								JOIN ID_CORPLIMITATTRIBUTE A ON (A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP) 
								JOIN ID_ATTRGROUPPARTNERREL R ON (R.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP) 
								join id_limattributetype AT on AT.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
								WHERE G.IDDOCUMENTITEM = @IDDI AND R.IDCORPSUBLIMIT = @IDSLIM AND AT.IS_MATURITY = 1
								AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO AND @NOW BETWEEN R.VALIDFROM AND R.VALIDTO 
								AND A.VALUE IS NOT NULL
								ORDER BY NVL(A.LASTLYEDITEDAT, A.CREATEDAT) DESC";
			parCol.AddLong("IDDI", aIdDocumentItem);
			parCol.AddLong("IDSLIM", aIdCorpSublimit);
			parCol.AddDateTime("NOW", DateTime.Now);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, parCol);

            DateTime? ret = null;
            foreach (DataRow dtr in result.Rows)
            {
                DateTime? tmp = ToValidDate(dtr["VALUE"]);
                if (ret != null && !(tmp > ret)) continue;
                ret = tmp;
            }

            return ret;
        }

        /// <summary>
        /// Parses text of the form day.month.year into a DateTime. It returns null when the value
        /// cannot be read that way: null input throws inside the try, DBNull gives an empty string
        /// with too few parts, and non-numeric parts or an impossible day such as 31 in a 30-day
        /// month make the conversion or the constructor throw.
        /// </summary>
        public static DateTime? ToValidDate(object aDate)
        {
            try
            {
                // Parts after the third are ignored, so only the first three dot-separated fields
                // matter.
                string[] s = aDate.ToString().Split('.');
                // The fields are read in reverse: s[2] is the year, s[1] the month and s[0] the
                // day. Time of day is always midnight.
                return new DateTime(Convert.ToInt32(s[2]), Convert.ToInt32(s[1]), Convert.ToInt32(s[0]));
            }
            catch (Exception)
            {
                // Every exception is swallowed, so callers only see null and cannot tell missing
                // data from malformed data.
                return null;
            }
        }

        /// <summary>
        /// Returns one row per ID_CORPLIMITPROPERTY record of the item, with the limit amount, a
        /// frame count, codes, fees and SPPI status. The language picks which localized name column
        /// is read for the commitment type.
        /// </summary>
        public static DataTable GetLimit(DBLib aDb, long aIdDocumentItem, String aLanguage)
		{
			// "CZ" maps to the unsuffixed column, so COM.NAME is read; any other code is appended
			// as-is, so "EN" reads COM.NAMEEN. The value goes straight into the SQL text, so it
			// must name an existing column.
			string lang = aLanguage == "CZ" ? "" : aLanguage;

			// NEW is the numeric value of the NEWCZK property valid now, or 0 when none exists.
			// ISFRAME counts the product's currently valid FRAME categories, so any value above
			// zero means a frame product. SPPISTATUS falls back to the previous SPPI state code
			// when the current one is missing.
			string query = @"SELECT NVL((SELECT NUMERICVALUE FROM ID_VALUE WHERE IDDOCUMENTITEM = @IDDI AND @NOW BETWEEN VALIDFROM AND VALIDTO AND IDPROPERTY = (SELECT IDPROPERTY FROM ID_PROPERTY WHERE CODE = 'NEWCZK')),0) AS NEW,
									(SELECT COUNT(1) FROM ID_PRODUCTCATEGORY PC 
										JOIN ID_PRODUCTCATEGORYTYPE PCT ON PCT.IDPRODUCTCATEGORYTYPE = PC.IDPRODUCTCATEGORYTYPE
										WHERE PC.IDPRODUCT = CP.IDPRODUCT AND PCT.CODE = 'FRAME' AND @NOW BETWEEN PC.VALIDFROM AND PC.VALIDTO) ISFRAME,
									LT.CODE LIMITTREECODE, CP.LIMITNAME, C.CODE LIMITCURRENCY, COM.NAME" + lang + @" COMMITED, CP.PROCESSINGFEE, CP.ADMINISTRATIONFEE, CP.COMMITEMENTFEE,
									NVL(SPPI.CODE, SPPB.CODE) SPPISTATUS
									FROM ID_CORPLIMITPROPERTY CP 
									LEFT JOIN RM_LIST LT ON (LT.IDLIST = CP.IDLIMITTREE) 
									LEFT JOIN RM_CURRENCY C ON (C.IDCURRENCY = CP.IDLIMITCURRENCY) 
									LEFT JOIN RM_LIST COM ON (COM.IDLIST = CP.IDCOMMITED) 
									LEFT JOIN ID_SPPISTATETYPE SPPI ON SPPI.IDSPPISTATETYPE = CP.IDSPPISTATE
									LEFT JOIN ID_SPPISTATETYPE SPPB ON SPPB.IDSPPISTATETYPE = CP.IDSPPISTATEPREV 
									WHERE CP.IDDOCUMENTITEM = @IDDI";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDDI", aIdDocumentItem);
			parCol.AddDateTime("NOW", DateTime.Now);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, parCol);
			return result;
		}

		/// <summary>
		/// Lists the sublimits of a limit that are valid now, in ORDERNUM order, with a running row
		/// number R, localized product name, currency code, a print label and the parent limit's
		/// pricing.
		/// </summary>
		public static DataTable GetDrawingProducts(DBLib aDb, long aIdDocumentItem, String aLanguage)
		{
			string lang = aLanguage == "CZ" ? "" : aLanguage;

			// ROWNUM is applied in the outer query because Oracle assigns ROWNUM before ORDER BY.
			// Wrapping the ordered subquery makes R run 1, 2, 3… in ORDERNUM order. REPLACE with
			// two arguments deletes every 'P' from the code, so a code "P3" yields the label
			// suffix "3:". WCV_CZK and UNSECURED are truncated, not rounded, to two decimals.
			string query = @"SELECT ROWNUM R, AUX.* FROM (SELECT S.IDCORPSUBLIMIT, S.IDDOCUMENTITEM, S.ORDERNUM, S.IDSUBLIMITPRODUCT, S.NAME, S.CODE, S.IDCURRENCY, S.VALIDFROM, S.VALIDTO, S.CREATEDBY, S.CREATEDAT,
									S.LASTLYEDITEDBY, S.LASTLYEDITEDAT, S.IDCLONEDFROM, S.NEW, S.EXISTING, S.OUTSTAND, S.SUBLIMIT_UID, S.MATURITY, S.AVAILABILITY, TRUNC(S.WCV_CZK,2) WCV_CZK, TRUNC(S.UNSECURED,2) UNSECURED, 
									P.NAME" + lang + @" PRODUCT, C.CODE CURRENCY, P.NAME" + lang + @" || ' ' || REPLACE(S.CODE, 'P') || ':' PRINTNAME, CP.PRICING, 
									NVL(SPPI.CODE, SPPB.CODE) SPPISTATUS
									FROM ID_CORPSUBLIMIT S 
									JOIN ID_CORPLIMITPROPERTY CP ON CP.IDDOCUMENTITEM = S.IDDOCUMENTITEM
									JOIN RM_CURRENCY C ON (C.IDCURRENCY = S.IDCURRENCY) 
									JOIN RM_LIST P ON (S.IDSUBLIMITPRODUCT = P.IDLIST) 
									LEFT JOIN ID_SPPISTATETYPE SPPI ON SPPI.IDSPPISTATETYPE = S.IDSPPISTATE
									LEFT JOIN ID_SPPISTATETYPE SPPB ON SPPB.IDSPPISTATETYPE = S.IDSPPISTATEPREV 
									WHERE S.IDDOCUMENTITEM = @IDDI AND @NOW BETWEEN S.VALIDFROM AND S.VALIDTO 
									ORDER BY S.ORDERNUM) AUX";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDDI", aIdDocumentItem);
			parCol.AddDateTime("NOW", DateTime.Now);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, parCol);
			return result;
		}

		/// <summary>
		/// Returns the partners holding a type-1 relation to the sublimit that is valid now, with a
		/// display name and an identifier chosen by partner type.
		/// </summary>
		public static DataTable GetSublimitDrawings(DBLib aDb, long aIdSublimit)
		{
			// Partner types 1 and 3 use NAME and IDENTNUMBER. Type 4 repeats that test on
			// IDPARTNERTYPE2. Every other case uses "SURNAME FIRSTNAME1" and IDENTIFICATIONNUMBER.
			string query = @"SELECT C.IDPARTNER, 
						DECODE(P.IDPARTNERTYPE, 1, P.NAME, 3, P.NAME, 4, DECODE(P.IDPARTNERTYPE2, 1, P.NAME, 3, P.NAME, P.SURNAME || ' ' || P.FIRSTNAME1), P.SURNAME || ' ' || P.FIRSTNAME1) PARTNERNAME, 
						DECODE(P.IDPARTNERTYPE, 1, P.IDENTNUMBER, 3, P.IDENTNUMBER, 4, DECODE(P.IDPARTNERTYPE2, 1, P.IDENTNUMBER, 3, P.IDENTNUMBER, P.IDENTIFICATIONNUMBER), P.IDENTIFICATIONNUMBER) PARTNERIDENT 
					  FROM ID_CORPLIMITPARTNERREL C 
					  JOIN RM_PARTNER P ON C.IDPARTNER = P.IDPARTNER 
					  WHERE C.IDCORPSUBLIMIT = @IDSLIM AND C.IDCORPLIMITPARTNERRELTYPE = 1 AND @NOW BETWEEN C.VALIDFROM AND C.VALIDTO";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDSLIM", aIdSublimit);
			parCol.AddDateTime("NOW", DateTime.Now);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, parCol);
			return result;
		}

		/// <summary>
		/// Reads the AA_NEXTREVIEWDATE value stored on a C_APPATR/001 document that sits in the
		/// same folder as the item's document and has the same version.
		/// </summary>
		public static DateTime? GetReviewDate(DBLib aDb, long aIdDocumentItem)
		{
			// The DIF/D pair is the attribute document and the DFF/DD pair is the item's own
			// document; they are tied by a shared folder and equal VERSION.
			string query = @"SELECT V.DATEVALUE
									FROM ID_VALUE V
									JOIN ID_PROPERTY P ON P.IDPROPERTY = V.IDPROPERTY
									JOIN RM_DOCINFOLDER DIF ON DIF.IDDOCUMENT = V.IDDOCUMENT
									JOIN RM_DOCUMENT D ON D.IDDOCUMENT = DIF.IDDOCUMENT
									JOIN RM_DOCUMENTTYPE DT ON DT.IDDOCUMENTTYPE = D.IDDOCUMENTTYPE
									JOIN RM_DOCINFOLDER DFF ON DFF.IDFOLDER = DIF.IDFOLDER
									JOIN RM_DOCUMENT DD ON DD.IDDOCUMENT = DFF.IDDOCUMENT
									JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENT = DD.IDDOCUMENT
									WHERE DI.IDDOCUMENTITEM = @IDDI AND P.CODE = 'AA_NEXTREVIEWDATE'
									AND DD.VERSION = D.VERSION AND DT.CODE = 'C_APPATR/001'
									AND @NOW BETWEEN DFF.VALIDFROM AND DFF.VALIDTO AND @NOW BETWEEN DIF.VALIDFROM AND DIF.VALIDTO           
									AND @NOW BETWEEN V.VALIDFROM AND V.VALIDTO";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDDI", aIdDocumentItem);
			parCol.AddDateTime("NOW", DateTime.Now);
			// The result of GetResult is parsed as day.month.year text, so any other format yields
			// null.
			return ToValidDate(aDb.GetResult(query, parCol));
		}

		/// <summary>
		/// Takes the most recently created approval procedure of the item's folder that has an
		/// approval date, and parses that date. It returns null when there is none or when the
		/// value does not parse.
		/// </summary>
		public static DateTime? GetApprovalDate(DBLib aDb, long aIdDocumentItem)
		{
			string query = @"SELECT AP.DATEAPPROVAL, AP.CREATEDAT
									FROM RM_APPROVALPROCEDURE AP
									JOIN RM_DOCINFOLDER DIF ON AP.IDFOLDER = DIF.IDFOLDER
									JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENT = DIF.IDDOCUMENT
									WHERE DI.IDDOCUMENTITEM = @IDDI AND AP.DATEAPPROVAL IS NOT NULL
									AND @NOW BETWEEN DIF.VALIDFROM AND DIF.VALIDTO
									ORDER BY AP.CREATEDAT DESC";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDDI", aIdDocumentItem);
			parCol.AddDateTime("NOW", DateTime.Now);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, parCol);
			// Only the first row is read; because of the ORDER BY CREATEDAT DESC in the query,
			// this is the newest procedure.
			if (result.Rows.Count > 0)
			{
				return ToValidDate(result.Rows[0]["DATEAPPROVAL"]);
			}
			else return null;
		}

        /// <summary>
        /// Returns the user holding folder user type 1 in the item's folder, as a string from
        /// GetResult; only folder links and user rows valid now count.
        /// </summary>
        public static string GetAccountManager(DBLib aDb, long aIdDocumentItem)
        {
            string query = @"SELECT FU.IDUSER
									FROM RM_FOLDERUSER FU
									JOIN RM_DOCINFOLDER DIF ON FU.IDFOLDER = DIF.IDFOLDER
									JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENT = DIF.IDDOCUMENT
									WHERE DI.IDDOCUMENTITEM = @IDDI AND FU.IDFOLDERUSERTYPE = 1 
									AND @NOW BETWEEN DIF.VALIDFROM AND DIF.VALIDTO
									AND @NOW BETWEEN FU.VALIDFROM AND FU.VALIDTO";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("IDDI", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            return aDb.GetResult(query, parCol);
        }

        /// <summary>
        /// True when the item has at least one collateral valid now whose type code is not
        /// C_TC_COL04_1, so that collateral type alone never makes a limit count as secured.
        /// </summary>
        public static bool Secured(DBLib aDb, long aIdDocumentItem)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            string query = @"SELECT COUNT(1)
								  FROM ID_CORPLIMITCOLLATERAL COL
								  JOIN ID_CORPLIMITCOLLATERALREL REL ON REL.IDCORPLIMITCOLLATERAL = COL.IDCORPLIMITCOLLATERAL
								  JOIN RM_LIST CT ON CT.IDLIST = COL.IDCOLLATERALTYPE
								  WHERE CT.CODE <> 'C_TC_COL04_1' AND REL.IDDOCUMENTITEM = @ID
										AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO 
										AND @NOW BETWEEN COL.VALIDFROM AND COL.VALIDTO";
            parCol.AddLong("ID", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            return aDb.GetLongResult(query, parCol) > 0;
        }

        /// <summary>
        /// Same test restricted to collateral relations attached to the given sublimit.
        /// </summary>
        public static bool Secured(DBLib aDb, long aIdDocumentItem, long aIdSublimit)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            string query = @"SELECT COUNT(1)
								  FROM ID_CORPLIMITCOLLATERAL COL
								  JOIN ID_CORPLIMITCOLLATERALREL REL ON REL.IDCORPLIMITCOLLATERAL = COL.IDCORPLIMITCOLLATERAL
								  JOIN RM_LIST CT ON CT.IDLIST = COL.IDCOLLATERALTYPE
								  WHERE CT.CODE <> 'C_TC_COL04_1' AND REL.IDDOCUMENTITEM = @ID AND REL.IDCORPSUBLIMIT = @IDSLIM
										AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO 
										AND @NOW BETWEEN COL.VALIDFROM AND COL.VALIDTO";
            parCol.AddLong("ID", aIdDocumentItem);
            parCol.AddLong("IDSLIM", aIdSublimit);
            parCol.AddDateTime("NOW", DateTime.Now);
            return aDb.GetLongResult(query, parCol) > 0;
        }

        /// <summary>
        /// Counts currencies from attribute group C_TC_3018 and reports true when more than one is
        /// found. Each valid C_TC_3018001 attribute counts as one. Each C_TC_3018002 value counts
        /// as its number of comma-separated entries.
        /// </summary>
        public static bool Multicurrency(DBLib aDb, long aIdDocumentItem)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            // The entry count is commas plus one: "EUR,USD" gives 7 − 6 + 1 = 2. NULL values
            // contribute nothing, and NVL turns an empty sum into 0. One 3018001 row plus
            // "EUR,USD" totals 3, so the result is true; a single 3018001 row alone totals 1, so
            // it is false.
            string query = @"SELECT (SELECT COUNT(1)
										  FROM ID_LIMATTRGROUPTYPE GT
										  JOIN ID_CORPLIMITATTRGROUP G ON G.IDLIMATTRGROUPTYPE = GT.IDLIMATTRGROUPTYPE
										  JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
										  JOIN ID_LIMATTRIBUTETYPE AT ON AT.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
										  WHERE G.IDDOCUMENTITEM = @ID
											AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
											AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO
											AND @NOW BETWEEN AT.VALIDFROM AND AT.VALIDTO
											AND GT.CODE = 'C_TC_3018' AND AT.CODE = 'C_TC_3018001')
										+ (SELECT NVL(SUM(LENGTH(A.VALUE) - LENGTH(REPLACE(A.VALUE,',',''))+1),0)
										  FROM ID_LIMATTRGROUPTYPE GT
										  JOIN ID_CORPLIMITATTRGROUP G ON G.IDLIMATTRGROUPTYPE = GT.IDLIMATTRGROUPTYPE
										  JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
										  JOIN ID_LIMATTRIBUTETYPE AT ON AT.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
										  WHERE G.IDDOCUMENTITEM = @ID
											AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
											AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO
											AND @NOW BETWEEN AT.VALIDFROM AND AT.VALIDTO
											AND GT.CODE = 'C_TC_3018' AND AT.CODE = 'C_TC_3018002') 
									   FROM DUAL";
            parCol.AddLong("ID", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            return aDb.GetLongResult(query, parCol) > 1;
        }

        /// <summary>
        /// Same count as the limit-level overload, restricted to attribute groups linked to the
        /// given sublimit through a relation valid now.
        /// </summary>
        public static bool Multicurrency(DBLib aDb, long aIdDocumentItem, long aIdSublimit)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            string query = @"SELECT (SELECT COUNT(1)
										  FROM ID_LIMATTRGROUPTYPE GT
										  JOIN ID_CORPLIMITATTRGROUP G ON G.IDLIMATTRGROUPTYPE = GT.IDLIMATTRGROUPTYPE
										  JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
										  JOIN ID_LIMATTRIBUTETYPE AT ON AT.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
										  JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
										  WHERE G.IDDOCUMENTITEM = @ID AND REL.IDCORPSUBLIMIT = @IDSLIM
											AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO
											AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
											AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO
											AND @NOW BETWEEN AT.VALIDFROM AND AT.VALIDTO
											AND GT.CODE = 'C_TC_3018' AND AT.CODE = 'C_TC_3018001')
										+ (SELECT NVL(SUM(LENGTH(A.VALUE) - LENGTH(REPLACE(A.VALUE,',',''))+1),0)
										  FROM ID_LIMATTRGROUPTYPE GT
										  JOIN ID_CORPLIMITATTRGROUP G ON G.IDLIMATTRGROUPTYPE = GT.IDLIMATTRGROUPTYPE
										  JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
										  JOIN ID_LIMATTRIBUTETYPE AT ON AT.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
										  JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
										  WHERE G.IDDOCUMENTITEM = @ID AND REL.IDCORPSUBLIMIT = @IDSLIM
											AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO
											AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
											AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO
											AND @NOW BETWEEN AT.VALIDFROM AND AT.VALIDTO
											AND GT.CODE = 'C_TC_3018' AND AT.CODE = 'C_TC_3018002') 
									FROM DUAL";
            parCol.AddLong("ID", aIdDocumentItem);
            parCol.AddLong("IDSLIM", aIdSublimit);
            parCol.AddDateTime("NOW", DateTime.Now);
            return aDb.GetLongResult(query, parCol) > 1;
        }

        /// <summary>
        /// True when two or more DRAW relations valid now sit on the limit itself, with no
        /// sublimit. A single drawer gives false.
        /// </summary>
        public static bool Multicustomer(DBLib aDb, long aIdDocumentItem)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            string query = @"SELECT COUNT(1)
								  FROM ID_CORPLIMITPARTNERREL R
								  JOIN ID_CORPLIMITPARTNERRELTYPE T ON T.IDCORPLIMITPARTNERRELTYPE = R.IDCORPLIMITPARTNERRELTYPE
								  WHERE T.CODE = 'DRAW' AND R.IDCORPSUBLIMIT IS NULL
										AND R.IDDOCUMENTITEM = @ID AND @NOW BETWEEN R.VALIDFROM AND R.VALIDTO";
            parCol.AddLong("ID", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            return aDb.GetLongResult(query, parCol) > 1;
        }

        /// <summary>
        /// Same count, but for DRAW relations attached to the given sublimit.
        /// </summary>
        public static bool Multicustomer(DBLib aDb, long aIdDocumentItem, long aIdSublimit)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            string query = @"SELECT COUNT(1)
								  FROM ID_CORPLIMITPARTNERREL R
								  JOIN ID_CORPLIMITPARTNERRELTYPE T ON T.IDCORPLIMITPARTNERRELTYPE = R.IDCORPLIMITPARTNERRELTYPE
								  WHERE T.CODE = 'DRAW' AND R.IDCORPSUBLIMIT = @IDSLIM
										AND R.IDDOCUMENTITEM = @ID AND @NOW BETWEEN R.VALIDFROM AND R.VALIDTO";
            parCol.AddLong("ID", aIdDocumentItem);
            parCol.AddLong("IDSLIM", aIdSublimit);
            parCol.AddDateTime("NOW", DateTime.Now);
            return aDb.GetLongResult(query, parCol) > 1;
        }

        /// <summary>
        /// Returns the availability date stored in attribute type 3005001 of group type C_TC_3005
        /// for the item, taken from the first row in VALUE DESC order that parses as a date. It
        /// returns null when no row parses.
        /// </summary>
        public static DateTime? GetLastAvailbilityDate(DBLib aDb, long aIdDocumentItem)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            string query = @"SELECT A.VALUE 
								  FROM ID_LIMATTRGROUPTYPE GT 
								  JOIN ID_CORPLIMITATTRGROUP G ON (G.IDLIMATTRGROUPTYPE = GT.IDLIMATTRGROUPTYPE) 
								  JOIN ID_CORPLIMITATTRIBUTE A ON (A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP) 
								  WHERE G.IDDOCUMENTITEM = @IDDI AND GT.CODE IN ('C_TC_3005') AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO 
										AND A.VALUE IS NOT NULL AND A.IDLIMATTRIBUTETYPE = 3005001 
								  ORDER BY A.VALUE DESC";
            parCol.AddLong("IDDI", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            DataTable result = new DataTable();
            aDb.FillDataTable(result, query, parCol);

            DateTime? ret = null;
            foreach (DataRow dtr in result.Rows)
            {
                // Once ret is set, later rows are skipped. Rows that fail to parse leave ret null,
                // so the next row is tried.
                if (ret == null) ret = ToValidDate(dtr["VALUE"]);
            }
            return ret;
        }

        /// <summary>
        /// Same selection limited to attribute groups linked to the given sublimit. The partner
        /// relation's validity window is not checked.
        /// </summary>
        public static DateTime? GetLastAvailbilityDate(DBLib aDb, long aIdDocumentItem, long aIdSublimit)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            string query = @"SELECT A.VALUE 
								  FROM ID_LIMATTRGROUPTYPE GT 
								  JOIN ID_CORPLIMITATTRGROUP G ON (G.IDLIMATTRGROUPTYPE = GT.IDLIMATTRGROUPTYPE) 
								  JOIN ID_CORPLIMITATTRIBUTE A ON (A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP) 
								  JOIN ID_ATTRGROUPPARTNERREL R ON (R.IDCORPLIMITATTRGROUP = A.IDCORPLIMITATTRGROUP)
								  WHERE G.IDDOCUMENTITEM = @IDDI AND GT.CODE IN ('C_TC_3005') AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO 
										AND A.VALUE IS NOT NULL AND A.IDLIMATTRIBUTETYPE = 3005001 AND R.IDCORPSUBLIMIT = @IDSL
								  ORDER BY A.VALUE DESC";
            parCol.AddLong("IDDI", aIdDocumentItem);
            parCol.AddLong("IDSL", aIdSublimit);
            parCol.AddDateTime("NOW", DateTime.Now);
            DataTable result = new DataTable();
            aDb.FillDataTable(result, query, parCol);

            DateTime? ret = null;
            foreach (DataRow dtr in result.Rows)
            {
                if (ret == null) ret = ToValidDate(dtr["VALUE"]);
            }
            return ret;
        }

        /// <summary>
        /// Classifies a limit tree code. Only the four listed codes count as revolving; any other
        /// value, including null, returns false.
        /// </summary>
        public static bool IsRevolving(string limitTreeCode)
        {
            switch (limitTreeCode)
            {
                case "C_TC_LT_003":
                case "C_TC_LT_005":
                case "C_TC_LT_002":
                case "C_TC_LT_007":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the distinct collateral ids (IDZAJISTENI) attached to the item through relations
        /// and collateral rows valid now. The order is whatever the database returns.
        /// </summary>
        public static long[] GetPoleZajisteni(DBLib aDb, long aIdDocumentItem)
        {
            string query = @"SELECT DISTINCT COL.IDZAJISTENI
								  FROM ID_CORPLIMITCOLLATERAL COL
								  JOIN ID_CORPLIMITCOLLATERALREL REL ON (REL.IDCORPLIMITCOLLATERAL = COL.IDCORPLIMITCOLLATERAL)
								  WHERE REL.IDDOCUMENTITEM = @IDDI
								  AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO
								  AND @NOW BETWEEN COL.VALIDFROM AND COL.VALIDTO";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("IDDI", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            DataTable result = new DataTable();
            aDb.FillDataTable(result, query, parCol);
            List<long> ret = new List<long>();
            foreach (DataRow dtr in result.Rows)
            {
                // Collateral rows without an id are skipped instead of failing the conversion.
                if (dtr["IDZAJISTENI"] != DBNull.Value) ret.Add(Convert.ToInt64(dtr["IDZAJISTENI"]));
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Same as the limit-level overload, restricted to relations attached to the given
        /// sublimit.
        /// </summary>
        public static long[] GetPoleZajisteni(DBLib aDb, long aIdDocumentItem, long aIdSublimit)
        {
            string query = @"SELECT DISTINCT COL.IDZAJISTENI
								  FROM ID_CORPLIMITCOLLATERAL COL
								  JOIN ID_CORPLIMITCOLLATERALREL REL ON (REL.IDCORPLIMITCOLLATERAL = COL.IDCORPLIMITCOLLATERAL)
								  WHERE REL.IDDOCUMENTITEM = @IDDI AND REL.IDCORPSUBLIMIT = @IDSLIM
								  AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO
								  AND @NOW BETWEEN COL.VALIDFROM AND COL.VALIDTO";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("IDDI", aIdDocumentItem);
            parCol.AddLong("IDSLIM", aIdSublimit);
            parCol.AddDateTime("NOW", DateTime.Now);
            DataTable result = new DataTable();
            aDb.FillDataTable(result, query, parCol);
            List<long> ret = new List<long>();
            foreach (DataRow dtr in result.Rows)
            {
                if (dtr["IDZAJISTENI"] != DBNull.Value) ret.Add(Convert.ToInt64(dtr["IDZAJISTENI"]));
            }
            return ret.ToArray();
        }
		/// <summary>
		/// Returns the distinct codes of the forbearance flags valid now for the item, converted to
		/// numbers.
		/// </summary>
		public static long[] GetPoleForbearanceFlags(DBLib aDb, long aIdDocumentItem)
		{
			string query = @"SELECT DISTINCT FBR.CODE
								  FROM ID_FORBEARANCE F
								  JOIN RM_LIST FBR ON FBR.IDLIST = F.IDLISTFBR
								  WHERE F.IDDOCUMENTITEM = @IDDI
								  AND @NOW BETWEEN F.VALIDFROM AND F.VALIDTO";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDDI", aIdDocumentItem);
			parCol.AddDateTime("NOW", DateTime.Now);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, parCol);
			List<long> ret = new List<long>();
			foreach (DataRow dtr in result.Rows)
			{
				// Each code must be numeric text, because Convert.ToInt64 throws a FormatException
				// otherwise.
				if (dtr["CODE"] != DBNull.Value) ret.Add(Convert.ToInt64(dtr["CODE"]));
			}
			return ret.ToArray();
		}

        /// <summary>
        /// Returns the ids of partners with a type-1 relation valid now on the limit itself (no
        /// sublimit), sorted ascending.
        /// </summary>
        public static DataTable GetLimitPartners(DBLib aDb, long aIdDocumentItem)
        {
            DataTable result = new DataTable();
            string query = @"SELECT P.IDPARTNER
							FROM ID_CORPLIMITPARTNERREL REL 
							JOIN RM_PARTNER P ON REL.IDPARTNER = P.IDPARTNER
							WHERE REL.IDDOCUMENTITEM = @IDDI AND REL.IDCORPLIMITPARTNERRELTYPE = 1 AND REL.IDCORPSUBLIMIT IS NULL 
							AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO 
							ORDER BY P.IDPARTNER";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("IDDI", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            aDb.FillDataTable(result, query, parCol);
            return result;
        }

        /// <summary>
        /// Returns the distinct collateral ids valid now for the document item aID, using the same
        /// query and null handling as GetPoleZajisteni.
        /// </summary>
        public static long[] GetPoleZajisteniLimitu(DBLib aDb, long aUID, long aID)
        {
            string query = @"SELECT DISTINCT COL.IDZAJISTENI
								  FROM ID_CORPLIMITCOLLATERAL COL
								  JOIN ID_CORPLIMITCOLLATERALREL REL ON (REL.IDCORPLIMITCOLLATERAL = COL.IDCORPLIMITCOLLATERAL)
								  WHERE REL.IDDOCUMENTITEM = @ID
								  AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO
								  AND @NOW BETWEEN COL.VALIDFROM AND COL.VALIDTO";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("ID", aID);
            parCol.AddDateTime("NOW", DateTime.Now);
            DataTable result = new DataTable();
            aDb.FillDataTable(result, query, parCol);
            List<long> ret = new List<long>();
            foreach (DataRow dtr in result.Rows)
            {
                if (dtr["IDZAJISTENI"] != DBNull.Value) ret.Add(Convert.ToInt64(dtr["IDZAJISTENI"]));
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Finds the sublimit by its UID within the given limit item, then returns the distinct
        /// collateral ids attached to it that are valid now.
        /// </summary>
        public static long[] GetPoleZajisteniSublimitu(DBLib aDb, long aUID, long aIdLimit)
        {
            // The scalar subquery must yield at most one row. With none, the comparison matches
            // nothing and the array is empty; with several, the database raises an error.
            string query = @"SELECT DISTINCT COL.IDZAJISTENI
								  FROM ID_CORPLIMITCOLLATERAL COL
								  JOIN ID_CORPLIMITCOLLATERALREL REL ON (REL.IDCORPLIMITCOLLATERAL = COL.IDCORPLIMITCOLLATERAL)
								  WHERE REL.IDCORPSUBLIMIT = (SELECT L.IDCORPSUBLIMIT FROM ID_CORPSUBLIMIT L 
																WHERE L.SUBLIMIT_UID = @UIDX AND L.IDDOCUMENTITEM = @IDL)
								  AND @NOW BETWEEN REL.VALIDFROM AND REL.VALIDTO
								  AND @NOW BETWEEN COL.VALIDFROM AND COL.VALIDTO";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("UIDX", aUID);
            parCol.AddLong("IDL", aIdLimit);
            parCol.AddDateTime("NOW", DateTime.Now);
            DataTable result = new DataTable();
            aDb.FillDataTable(result, query, parCol);
            List<long> ret = new List<long>();
            foreach (DataRow dtr in result.Rows)
            {
                if (dtr["IDZAJISTENI"] != DBNull.Value) ret.Add(Convert.ToInt64(dtr["IDZAJISTENI"]));
            }
            return ret.ToArray();
        }

        #region SSPI

        /// <summary>
        /// Lists the limits in which the given partners hold a limit-level DRAW relation, keeping
        /// only limits inside the newest approved C_OLI/001 document of folders approved for
        /// financed group members among those partners.
        /// </summary>
        public static List<LimitInfo> GetPartnerApprovedLimits(DBLib aDb, long[] aIdPartner)
        {
            // The ids are inlined into the SQL text in two places. An empty array produces "in
            // ()", which the database rejects, so at least one id is needed.
            string idPartner = String.Join(",", Array.ConvertAll<long, string>(aIdPartner, delegate(long p) { return p.ToString(); }));
            DataTable result = new DataTable();
            // APRDOC picks, per type-101 folder with at least one approval date, the highest
            // IDDOCUMENT among approved C_OLI/001 documents; items must belong to that document,
            // must not be in state 4, must be of type C_LIM and must carry a fixed LIMITSECTION
            // value. The join on partner relations yields one row per matching partner, so a limit
            // shared by two listed partners appears twice with different PARTNER values.
            string query = @"SELECT DI.IDDOCUMENTITEM, TO_CHAR(DI.NAME) LIMITNAME,
									   NVL((SELECT NUMERICVALUE FROM ID_VALUE_VALID WHERE IDDOCUMENTITEM = CP.IDDOCUMENTITEM AND IDPROPERTY = (SELECT IDPROPERTY FROM ID_PROPERTY WHERE CODE = 'NEWCZK')),0) AS LIMITVALUE,
										       C.CODE LIMITCURRENCY, CP.LIMIT_UID,
									   (SELECT DECODE(COUNT(1), 0, 'N', 'Y') FROM ID_PRODUCTCATEGORY CAT 
										   JOIN ID_PRODUCTCATEGORYTYPE CATT ON CATT.IDPRODUCTCATEGORYTYPE = CAT.IDPRODUCTCATEGORYTYPE
										   WHERE CAT.IDPRODUCT = CP.IDPRODUCT AND @NOW BETWEEN CAT.VALIDFROM AND CAT.VALIDTO AND CATT.CODE = 'FRAME') IS_FRAME,
										RM_Partner_pkg.GetDisplayName(R.IDPARTNER, 'N') PARTNER
								FROM  RM_DOCUMENTITEM DI
								JOIN RM_DOCUMENTITEMTYPE DIT ON(DIT.IDDOCUMENTITEMTYPE = DI.IDDOCUMENTITEMTYPE)
								JOIN ID_VALUE_VALID IVV ON IVV.IDDOCUMENTITEM = DI.IDDOCUMENTITEM
								JOIN ID_PROPERTY IP ON IP.IDPROPERTY = IVV.IDPROPERTY
								JOIN ID_CORPLIMITPROPERTY CP ON CP.IDDOCUMENTITEM = DI.IDDOCUMENTITEM
								JOIN ID_CORPLIMITPARTNERREL R ON R.IDDOCUMENTITEM = DI.IDDOCUMENTITEM
								JOIN ID_CORPLIMITPARTNERRELTYPE T ON T.IDCORPLIMITPARTNERRELTYPE = R.IDCORPLIMITPARTNERRELTYPE
								LEFT JOIN RM_CURRENCY C ON C.IDCURRENCY = CP.IDLIMITCURRENCY
								JOIN (SELECT DOC.IDFOLDER, MAX(DOC.IDDOCUMENT) IDDOCUMENT
									FROM (SELECT * 
										FROM ID_APPROVEDDOCUMENT AD
										JOIN RM_DOCUMENTTYPE DT ON DT.IDDOCUMENTTYPE = AD.IDDOCUMENTTYPE
										WHERE DT.CODE = 'C_OLI/001'
										AND AD.IDFOLDER in (SELECT f.idfolder
										FROM id_lmgroupmember m
										JOIN id_lmgroup g ON g.idlmgroup = m.idlmgroup
										JOIN rm_folder f ON f.idfolder = g.idfolder
										JOIN rm_folderstatetype fst ON fst.idfolderstatetype = f.idfolderstatetype
										WHERE m.idpartner in (" + idPartner + @")
										AND m.financed = 'Y'
										AND f.idfoldertype = 101
										and exists (select ap.idapprovalprocedure from rm_approvalprocedure ap where ap.idfolder = f.idfolder and ap.dateapproval is not null))) DOC
								GROUP BY DOC.IDFOLDER) APRDOC ON APRDOC.IDDOCUMENT = DI.IDDOCUMENT
								WHERE DIT.CODE IN ('C_LIM')
								AND DI.IDDOCUMENTITEMSTATETYPE <> 4
								AND IP.CODE = 'LIMITSECTION'
								AND IVV.STRINGVALUE = 'RBCZ'
								AND R.IDPARTNER in (" + idPartner + @")
								AND @NOW BETWEEN R.VALIDFROM AND R.VALIDTO AND R.IDCORPSUBLIMIT IS NULL
								AND T.CODE = 'DRAW'";

            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddDateTime("NOW", DateTime.Now);
            aDb.FillDataTable(result, query, parCol);
            List<LimitInfo> ret = new List<LimitInfo>();
            LimitInfo li;
            // IDDOCUMENTITEM becomes the version id and LIMIT_UID the stable limit id. Values go
            // through ToString first, so a DBNull id would throw, while a missing currency becomes
            // an empty string.
            foreach (DataRow dr in result.Rows)
            {
                li = new LimitInfo();
                li.IdLimitVersion = Convert.ToInt64(dr["IDDOCUMENTITEM"].ToString());
                li.IdLimit = Convert.ToInt64(dr["LIMIT_UID"].ToString());
                li.LimitName = dr["LIMITNAME"].ToString();
                li.LimitValue = Convert.ToDecimal(dr["LIMITVALUE"].ToString());
                li.LimitCurrency = dr["LIMITCURRENCY"].ToString();
                li.IsFrame = dr["IS_FRAME"].ToString() == "Y";
                li.PartnerName = dr["PARTNER"].ToString();
                ret.Add(li);
            }
            return ret;
        }
        /// <summary>
        /// Lists the sublimits of a limit that are valid now and related to any of the given
        /// partners, in ORDERNUM order, with NEW (0 when null) as the value. No relation type
        /// filter applies, so a sublimit related to two listed partners appears once per partner.
        /// </summary>
        public static List<LimitInfo> GetPartnerFrameSublimits(DBLib aDb, long aIdDocumentItem, long[] idPartner)
        {
            string query = @"SELECT S.IDCORPSUBLIMIT, S.SUBLIMIT_UID, S.NAME, NVL(S.NEW, 0) NEW, C.CODE CURRENCY, RM_Partner_pkg.GetDisplayName(R.IDPARTNER, 'N') PARTNER 
									FROM ID_CORPSUBLIMIT S 
									JOIN RM_CURRENCY C ON (C.IDCURRENCY = S.IDCURRENCY) 
									JOIN ID_CORPLIMITPARTNERREL R ON R.IDCORPSUBLIMIT = S.IDCORPSUBLIMIT
									WHERE S.IDDOCUMENTITEM = @IDDI AND @NOW BETWEEN S.VALIDFROM AND S.VALIDTO 
									AND R.IDPARTNER in (" + String.Join(",", Array.ConvertAll<long, string>(idPartner, delegate(long p) { return p.ToString(); })) + @") AND @NOW BETWEEN R.VALIDFROM AND R.VALIDTO
									ORDER BY S.ORDERNUM";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("IDDI", aIdDocumentItem);
            parCol.AddDateTime("NOW", DateTime.Now);
            DataTable result = new DataTable();
            aDb.FillDataTable(result, query, parCol);
            List<LimitInfo> ret = new List<LimitInfo>();
            LimitInfo li;
            foreach (DataRow dr in result.Rows)
            {
                li = new LimitInfo();
                li.IdLimitVersion = Convert.ToInt64(dr["IDCORPSUBLIMIT"].ToString());
                li.IdLimit = Convert.ToInt64(dr["SUBLIMIT_UID"].ToString());
                li.LimitName = dr["NAME"].ToString();
                li.LimitValue = Convert.ToDecimal(dr["NEW"].ToString());
                li.LimitCurrency = dr["CURRENCY"].ToString();
                // Sublimits are never frames, regardless of the parent limit.
                li.IsFrame = false;
                li.PartnerName = dr["PARTNER"].ToString();
                ret.Add(li);
            }
            return ret;
        }
        /// <summary>
        /// Returns LIMITNAME for the item through GetResult, with no validity filter.
        /// </summary>
        public static string GetLimitName(DBLib aDb, long aIdDocumentItem)
        {
            string query = @"SELECT LIMITNAME FROM ID_CORPLIMITPROPERTY WHERE IDDOCUMENTITEM = @IDDI";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("IDDI", aIdDocumentItem);
            return aDb.GetResult(query, parCol);
        }
        /// <summary>
        /// Looks up a sublimit name by its UID through GetResult, with no validity filter, so every
        /// stored version of that UID matches.
        /// </summary>
        public static string GetSubLimitName(DBLib aDb, long aSubLimitUID)
        {
            string query = @"SELECT NAME FROM ID_CORPSUBLIMIT WHERE SUBLIMIT_UID = @SLUID";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("SLUID", aSubLimitUID);
            return aDb.GetResult(query, parCol);
        }
        /// <summary>
        /// Makes aIdUser hold the given folder user type from now on. If the user already holds
        /// exactly one valid row of that type, nothing changes. Otherwise the method optionally
        /// closes the current holders and then inserts a new row.
        /// </summary>
        public static void SetFolderUser(DBLib aDb, long aIdFolder, long aIdUser, String aFolderUserTypeCode, bool aRemoveActualUser, string aUserExecuted)
        {
            ParameterCollection parCol = new ParameterCollection(aDb);
            String query = "SELECT COUNT(1) FROM RM_FOLDERUSER WHERE IDFOLDER = @ID AND IDUSER = @IDUSER AND IDFOLDERUSERTYPE = (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE=@TYPECODE) AND @NOW BETWEEN VALIDFROM AND VALIDTO";
            parCol.AddLong("IDUSER", aIdUser);
            parCol.AddString("TYPECODE", aFolderUserTypeCode);
            parCol.AddLong("ID", aIdFolder);
            parCol.AddDateTime("NOW", DateTime.Now);
            Int64 i = aDb.GetLongResult(query, parCol);
            // Both zero and several matching rows lead to a fresh insert. With aRemoveActualUser
            // false, earlier holders stay valid alongside the new one.
            if (i != 1)
            {
                if (aRemoveActualUser)
                {
                    parCol = new ParameterCollection(aDb);
                    query = "UPDATE RM_FOLDERUSER SET VALIDTO = @BEFORESEC, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDFOLDER = @ID AND IDFOLDERUSERTYPE = (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE=@TYPECODE) AND @NOW BETWEEN VALIDFROM AND VALIDTO";
                    // Ending the old rows one second before now takes them out of every later
                    // "@NOW BETWEEN VALIDFROM AND VALIDTO" check. The new row starts at a later
                    // DateTime.Now, so the two periods do not overlap.
                    parCol.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                    parCol.AddDateTime("NOW", DateTime.Now);
                    parCol.AddString("U", aUserExecuted);
                    parCol.AddString("TYPECODE", aFolderUserTypeCode);
                    parCol.AddLong("ID", aIdFolder);
                    aDb.ExecuteNonQuery(query, parCol);
                }
                query = "INSERT INTO RM_FOLDERUSER (IDFOLDERUSER, IDUSER, IDFOLDER, IDFOLDERUSERTYPE, CREATEDBY, CREATEDAT, VALIDFROM, VALIDTO) VALUES (RM_FOLDERUSER_SEQ.NEXTVAL, @IDUSER, @IDFOLDER, (SELECT IDFOLDERUSERTYPE FROM RM_FOLDERUSERTYPE WHERE CODE=@TYPECODE), @U, @NOW, @NOW, @MAXDATE)";
                parCol = new ParameterCollection(aDb);
                parCol.AddLong("IDUSER", aIdUser);
                parCol.AddLong("IDFOLDER", aIdFolder);
                parCol.AddString("TYPECODE", aFolderUserTypeCode);
                parCol.AddString("U", aUserExecuted);
                // The far-future VALIDTO keeps the new assignment open until a later call closes
                // it.
                parCol.AddDateTime("MAXDATE", new DateTime(2999, 1, 1));
                parCol.AddDateTime("NOW", DateTime.Now);
                aDb.ExecuteNonQuery(query, parCol);
            }
        }
        /// <summary>
        /// True when the user has at least one group membership valid now in the given group.
        /// </summary>
        public static bool IsUserInGroup(DBLib aDb, long aIdUser, long aIdUserGroup)
        {
            string query = @"SELECT COUNT(1) FROM RM_USERINGROUP WHERE IDUSER = @IDUSER AND IDUSERGROUP = @IDUG AND @NOW BETWEEN VALIDFROM AND VALIDTO";
            ParameterCollection parCol = new ParameterCollection(aDb);
            parCol.AddLong("IDUSER", aIdUser);
            parCol.AddDateTime("NOW", DateTime.Now);
            parCol.AddString("IDUG", aIdUserGroup);
            return aDb.GetLongResult(query, parCol) > 0;
        }

        /// <summary>
        /// Records aIdNewUser in the folder role and, when the active workflow step belongs to that
        /// role, also makes them folder OWNER and owner of the step. Any failure rolls back the
        /// transactions opened here and is rethrown wrapped.
        /// </summary>
        public static void ChangeAnalysisUser(DBLib aDb, DBLib aWfDb, long aIdFolder, long aIdRole, long aIdNewUser, String aUser)
        {
            // Both databases share one unit of work. A transaction already open on a connection
            // (the caller's) is joined and left to the caller to commit or roll back; one opened
            // here is committed here, and rolled back before the exception is rethrown.
            bool ownWf = aWfDb.BeginTransaction();
            bool own = aDb.BeginTransaction();
            try
            {
                AddFolderRoleUser(aDb, aIdFolder, aIdRole, aIdNewUser, aUser);
                // The active step comes from the workflow of the folder's newest non-cancelled
                // approval procedure, and its template code decides whether ownership moves.
                long idStep = GetFolderActiveStep(aDb, aWfDb, aIdFolder);
                string stepTmplCode = GetStepTemplateCode(aWfDb, idStep);
                // if AM or Analyst 
                if (((aIdRole == EssData.USERROLE_AM && (stepTmplCode == "ST/0002/00001" || stepTmplCode == "ST/0002/00004")) || (aIdRole == EssData.USERROLE_ANA &&
                      (stepTmplCode == "ST/0002/00002" || stepTmplCode == "ST/0002/00003" || stepTmplCode == "ST/0002/00005" || stepTmplCode == "ST/0002/00006" || stepTmplCode == "ST/0002/2/001"))))
                {
                    // SetFolderUser with aRemoveActualUser true ends the previous OWNER row before
                    // inserting the new one, and the workflow step is then reassigned to the same
                    // user.
                    SetFolderUser(aDb, aIdFolder, aIdNewUser, "OWNER", true, aUser);
                    SetActiveStepOwner(aDb, aWfDb, idStep, aIdNewUser);
                }
                // The main database commits before the workflow database. Each commit happens only
                // for a transaction this method opened itself.
                if (own) aDb.CommitTransaction();
                if (ownWf) aWfDb.CommitTransaction();
            }
            catch (Exception e)
            {
                if (own) aDb.RollbackTransaction();
                if (ownWf) aWfDb.RollbackTransaction();
                // The original exception is kept as the inner exception, and its message is
                // appended to the new one.
                throw new Exception("ChangeCurrentOwner failed: " + e.Message, e);
            }
        }

        /// <summary>
        /// Replaces whoever holds the role in the folder with aIdUser. All currently valid rows for
        /// the folder and role are ended one second before now, and a new open-ended row is
        /// inserted. For the analyst role, the ANALYST folder user is replaced the same way.
        /// </summary>
        public static void AddFolderRoleUser(DBLib aDb, long aIdFolder, long aIdRole, long aIdUser, String aUserExecuted)
		{
			String query = @"SELECT COUNT(1) FROM RM_FOLDERROLEUSER WHERE IDFOLDER = @IDF AND IDUSERGROUP = @IDUG AND @NOW BETWEEN VALIDFROM AND VALIDTO";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDF", aIdFolder);
			parCol.AddLong("IDUG", aIdRole);
			parCol.AddDateTime("NOW", DateTime.Now);
			Int64 i = aDb.GetLongResult(query, parCol);
			// Any number of current holders, including duplicates, are closed by the single
			// UPDATE.
			if (i > 0)
			{
				query = @"UPDATE RM_FOLDERROLEUSER SET VALIDTO = @BEFORESEC, LASTLYEDITEDAT = @NOW, LASTLYEDITEDBY = @U WHERE IDFOLDER = @IDF AND IDUSERGROUP = @IDUG AND @NOW BETWEEN VALIDFROM AND VALIDTO";
				parCol = new ParameterCollection(aDb);
				parCol.AddLong("IDF", aIdFolder);
				parCol.AddLong("IDUG", aIdRole);
                parCol.AddDateTime("BEFORESEC", DateTime.Now.AddSeconds(-1));
                parCol.AddString("U", aUserExecuted);
				parCol.AddDateTime("NOW", DateTime.Now);
				aDb.ExecuteNonQuery(query, parCol);
			}
			// The insert runs even when aIdUser already held the role, so reassigning the same
			// user closes their old row and opens a new one.
			query = @"INSERT INTO RM_FOLDERROLEUSER (IDFOLDERROLEUSER, IDFOLDER, IDUSERGROUP, IDUSER, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT) VALUES (RM_FOLDERROLEUSER_SEQ.NEXTVAL, @IDF, @IDUG, @IDU, @NOW, @MAXDATE, @U, @NOW)";
			parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDF", aIdFolder);
			parCol.AddLong("IDUG", aIdRole);
			parCol.AddLong("IDU", aIdUser);
			parCol.AddDateTime("MAXDATE", new DateTime(2999, 1, 1));
			parCol.AddString("U", aUserExecuted);
			parCol.AddDateTime("NOW", DateTime.Now);
			aDb.ExecuteNonQuery(query, parCol);
			// SetFolderUser skips the insert when this user is already the single valid analyst.
			if (aIdRole == EssData.USERROLE_ANA)
			{
                SetFolderUser(aDb, aIdFolder, aIdUser, "ANALYST", true, aUserExecuted);
			}
		}

		/// <summary>
		/// Looks up the newest external process id for the folder in the main database and asks
		/// wfUtils for its active step. When the folder has no procedure, Int64.MinValue is passed
		/// on.
		/// </summary>
		public static long GetFolderActiveStep(DBLib aDb, DBLib aWfDb, long aIdFolder)
		{
			return wfUtils.GetActiveStep(aWfDb, GetLatestIdExternalProcess(aDb, aIdFolder));
		}

		/// <summary>
		/// Builds a wfStep for the id on the workflow connection and returns its template code,
		/// which ChangeAnalysisUser compares with fixed step codes.
		/// </summary>
		public static string GetStepTemplateCode(DBLib aWfDb, long aIdStep)
		{
			wfStep step = new wfStep(aWfDb, aIdStep);
			return step.getCodeStepTemplate();
		}

		/// <summary>
		/// Returns IDEXTERNALPROCESS of the newest approval procedure of the folder that is not
		/// marked CANCELED, or Int64.MinValue when there is none.
		/// </summary>
		public static long GetLatestIdExternalProcess(DBLib aDb, long aIdFolder)
		{
			// NOTE IS NULL is tested separately because NULL <> 'CANCELED' is not true in SQL, so
			// procedures without a note would otherwise be dropped.
			String query = @"SELECT IDAPPROVALPROCEDURE, CREATEDAT, IDEXTERNALPROCESS FROM RM_APPROVALPROCEDURE WHERE IDFOLDER = @IDFOLDER AND (NOTE IS NULL OR NOTE <> 'CANCELED') ORDER BY CREATEDAT DESC";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDFOLDER", aIdFolder);
			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, query, parCol);
			// A NULL IDEXTERNALPROCESS in the chosen row makes Convert.ToInt64 throw an
			// InvalidCastException.
			if (dt.Rows.Count > 0) return Convert.ToInt64(dt.Rows[0]["IDEXTERNALPROCESS"]);
			return Int64.MinValue;
		}

		/// <summary>
		/// Reassigns the workflow step to aIdUser, passing the user id for both arguments of
		/// SetStepOwner. Step ids of zero or below, such as a missing step, are ignored.
		/// </summary>
		public static void SetActiveStepOwner(DBLib aDb, DBLib aWfDb, long aIdStep, long aIdUser)
		{
			if (aIdStep > 0)
			{
				wfStep step = new wfStep(aWfDb, aIdStep);
				step.SetStepOwner(aIdUser, aIdUser);
			}
		}

		/// <summary>
		/// Returns id, code and name for the listed folders. The ids are inlined into the SQL text,
		/// so an empty list produces "in ()", which the database rejects.
		/// </summary>
		public static DataTable GetFolders(DBLib aDb, List<long> folders)
		{
			string query = @"select f.idfolder, f.code, f.name from rm_folder f 
										where f.idfolder in (" + String.Join(",", folders.ConvertAll<string>(delegate(long t) { return t.ToString(); }).ToArray()) + ")";
			return aDb.GetDataTable(query, null);
		}

		/// <summary>
		/// Returns the partners linked to the folder directly and the financed members of the
		/// folder's LM groups, each with a type-dependent name and identifier.
		/// </summary>
		public static List<PartnerInfo> GetFolderPartners(DBLib aDb, int aIdFolder)
		{
			// UNION removes rows that are identical across both sources, so a partner found both
			// ways appears once. DISTINCT applies to the whole row, not only to idpartner.
			String query = @"SELECT distinct(p.idpartner), 
										DECODE(p.IDPARTNERTYPE, 1, p.NAME, 3, p.NAME, 4, DECODE(p.IDPARTNERTYPE2, 1, p.NAME, 3, p.NAME, p.SURNAME || ' ' || p.FIRSTNAME1), p.SURNAME || ' ' || p.FIRSTNAME1) NAME, 
										DECODE(p.IDPARTNERTYPE, 1, p.IDENTNUMBER, 3, p.IDENTNUMBER, 4, DECODE(p.IDPARTNERTYPE2, 1, p.IDENTNUMBER, 3, p.IDENTNUMBER, p.IDENTIFICATIONNUMBER), p.IDENTIFICATIONNUMBER) IDENT
								FROM rm_partnerfolder pf
								JOIN rm_partner p ON p.idpartner = pf.idpartner
								WHERE pf.idfolder = @IDFOLDER
								UNION
								SELECT distinct(p.idpartner), 
										DECODE(p.IDPARTNERTYPE, 1, p.NAME, 3, p.NAME, 4, DECODE(p.IDPARTNERTYPE2, 1, p.NAME, 3, p.NAME, p.SURNAME || ' ' || p.FIRSTNAME1), p.SURNAME || ' ' || p.FIRSTNAME1) NAME, 
										DECODE(p.IDPARTNERTYPE, 1, p.IDENTNUMBER, 3, p.IDENTNUMBER, 4, DECODE(p.IDPARTNERTYPE2, 1, p.IDENTNUMBER, 3, p.IDENTNUMBER, p.IDENTIFICATIONNUMBER), p.IDENTIFICATIONNUMBER) IDENT
								FROM id_lmgroup g
								JOIN id_lmgroupmember m ON m.idlmgroup = g.idlmgroup
								JOIN rm_partner p ON p.idpartner = m.idpartner
								WHERE g.idfolder = @IDFOLDER
								AND m.financed = 'Y'";
			ParameterCollection parCol = new ParameterCollection(aDb);
			parCol.AddLong("IDFOLDER", aIdFolder);
			DataTable dt = aDb.GetDataTable(query, parCol);
			List<PartnerInfo> ret = new List<PartnerInfo>();
			PartnerInfo pi;
			foreach (DataRow dr in dt.Rows)
			{
				pi = new PartnerInfo();
				// DataRow lookup by column name is case-insensitive, so "IdPartner" finds
				// IDPARTNER. Convert.ToInt32 throws an OverflowException for ids beyond the Int32
				// range.
				pi.IdPartner = Convert.ToInt32(dr["IdPartner"]);
				pi.Ident = dr["Ident"].ToString();
				pi.Name = dr["Name"].ToString();
				ret.Add(pi);
			}
			return ret;
		}
        #endregion

        /// <summary>
        /// Builds the option data (Opce) of a limit. It reads the limit row, tagged 'L', with its
        /// maturity, OPCE flag and NEWCZK amount (0 when absent), and when options are allowed also
        /// loads the option-relevant attributes. FillOpce does the interpretation and may set ret
        /// to false; it never sets ret to true.
        /// </summary>
        public static Opce GetOpceForKu(DBLib db, long idLimit, ref bool ret)
        {
            string query = @"SELECT CP.IDDOCUMENTITEM IDLIMIT, 'L' TYP, CP.MATURITY, CP.OPCE,
							NVL((SELECT NUMERICVALUE FROM ID_VALUE WHERE IDDOCUMENTITEM = @ID AND @NOW BETWEEN VALIDFROM AND VALIDTO AND IDPROPERTY = (SELECT IDPROPERTY FROM ID_PROPERTY WHERE CODE = 'NEWCZK')),0) AS NEWCZK
							FROM ID_CORPLIMITPROPERTY CP
							WHERE CP.IDDOCUMENTITEM = @ID";
            ParameterCollection parCol = new ParameterCollection(db);
            parCol.AddLong("ID", idLimit);
            parCol.AddDateTime("NOW", DateTime.Now);
            // The limit must exist, because indexing an empty row collection throws.
            DataRow limit = db.GetDataTable(query, parCol).Rows[0];
            DataTable attrs = null;
            // Only the exact text "Y" enables options. Otherwise attrs stays null and FillOpce
            // returns an Opce with LimitOpce false.
            bool canOpce = limit["OPCE"].ToString() == "Y";
            if (canOpce)
            {
                // Selects attributes whose type and list value appear together in
                // ID_LIMATTRIBUTEOPCE, both from groups owned directly by the limit and from
                // groups linked through a partner relation valid now. LISTCODE and the group ids
                // are what FillOpce filters on.
                query = @"SELECT G.IDCORPLIMITATTRGROUP, G.IDLIMATTRGROUPTYPE, A.IDLIMATTRIBUTETYPE, L.CODE LISTCODE
						FROM ID_CORPLIMITATTRGROUP G
						JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
						JOIN ID_LIMATTRIBUTEOPCE O ON O.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
						JOIN RM_LIST L ON L.IDLIST = A.IDLIST
						WHERE G.IDDOCUMENTITEM = @ID AND O.IDLIST = A.IDLIST AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
						AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO AND @NOW BETWEEN O.VALIDFROM AND O.VALIDTO
						UNION
						SELECT G.IDCORPLIMITATTRGROUP, G.IDLIMATTRGROUPTYPE, A.IDLIMATTRIBUTETYPE, L.CODE LISTCODE
						FROM ID_ATTRGROUPPARTNERREL P
						JOIN ID_CORPLIMITATTRGROUP G ON G.IDCORPLIMITATTRGROUP = P.IDCORPLIMITATTRGROUP
						JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
						JOIN ID_LIMATTRIBUTEOPCE O ON O.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
						JOIN RM_LIST L ON L.IDLIST = A.IDLIST
						WHERE P.IDDOCUMENTITEM = @ID AND O.IDLIST = A.IDLIST AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
						AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO AND @NOW BETWEEN O.VALIDFROM AND O.VALIDTO
						AND @NOW BETWEEN P.VALIDFROM AND P.VALIDTO";
                parCol = new ParameterCollection(db);
                parCol.AddLong("ID", idLimit);
                parCol.AddDateTime("NOW", DateTime.Now);
                attrs = db.GetDataTable(query, parCol);
            }
            return FillOpce(db, canOpce, limit, attrs, ref ret);
        }

        /// <summary>
        /// Sublimit variant, tagged 'S'. It takes maturity and the NEW amount from the sublimit and
        /// the OPCE flag from the parent limit.
        /// </summary>
        public static Opce GetOpceForKu(DBLib db, long idLimit, long idSublimit, ref bool ret)
        {
            // This query has no validity filter, so it needs no @NOW parameter.
            string query = @"SELECT S.IDCORPSUBLIMIT IDLIMIT, 'S' TYP, S.MATURITY, CP.OPCE, S.NEW AS NEWCZK
							FROM ID_CORPLIMITPROPERTY CP
							JOIN ID_CORPSUBLIMIT S ON S.IDDOCUMENTITEM = CP.IDDOCUMENTITEM
							WHERE CP.IDDOCUMENTITEM = @ID AND S.IDCORPSUBLIMIT = @IDS";
            ParameterCollection parCol = new ParameterCollection(db);
            parCol.AddLong("ID", idLimit);
            parCol.AddLong("IDS", idSublimit);
            DataRow limit = db.GetDataTable(query, parCol).Rows[0];
            DataTable attrs = null;
            bool canOpce = limit["OPCE"].ToString() == "Y";
            if (canOpce)
            {
                // The first part keeps partner-linked groups for this sublimit. The second part
                // adds every partner-linked group of the limit item, without a sublimit filter.
                query = @"SELECT G.IDCORPLIMITATTRGROUP, G.IDLIMATTRGROUPTYPE, A.IDLIMATTRIBUTETYPE, L.CODE LISTCODE
						FROM ID_ATTRGROUPPARTNERREL P
						JOIN ID_CORPLIMITATTRGROUP G ON G.IDCORPLIMITATTRGROUP = P.IDCORPLIMITATTRGROUP
						JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
						JOIN ID_LIMATTRIBUTEOPCE O ON O.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
						JOIN RM_LIST L ON L.IDLIST = A.IDLIST
						WHERE G.IDDOCUMENTITEM = @ID AND O.IDLIST = A.IDLIST AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
						AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO AND @NOW BETWEEN O.VALIDFROM AND O.VALIDTO
						AND @NOW BETWEEN P.VALIDFROM AND P.VALIDTO AND P.IDCORPSUBLIMIT = @IDS
						UNION
						SELECT G.IDCORPLIMITATTRGROUP, G.IDLIMATTRGROUPTYPE, A.IDLIMATTRIBUTETYPE, L.CODE LISTCODE
						FROM ID_ATTRGROUPPARTNERREL P
						JOIN ID_CORPLIMITATTRGROUP G ON G.IDCORPLIMITATTRGROUP = P.IDCORPLIMITATTRGROUP
						JOIN ID_CORPLIMITATTRIBUTE A ON A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
						JOIN ID_LIMATTRIBUTEOPCE O ON O.IDLIMATTRIBUTETYPE = A.IDLIMATTRIBUTETYPE
						JOIN RM_LIST L ON L.IDLIST = A.IDLIST
						WHERE P.IDDOCUMENTITEM = @ID AND O.IDLIST = A.IDLIST AND @NOW BETWEEN G.VALIDFROM AND G.VALIDTO
						AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO AND @NOW BETWEEN O.VALIDFROM AND O.VALIDTO
						AND @NOW BETWEEN P.VALIDFROM AND P.VALIDTO";
                parCol = new ParameterCollection(db);
                parCol.AddLong("ID", idLimit);
                parCol.AddLong("IDS", idSublimit);
                parCol.AddDateTime("NOW", DateTime.Now);
                attrs = db.GetDataTable(query, parCol);
            }
            return FillOpce(db, canOpce, limit, attrs, ref ret);
        }

        /// <summary>
        /// Turns the option attributes into an Opce. Group type flags select the early repayment
        /// (MimoradnaSplatka) and maturity extension (ProdlouzeniSplatnosti) sections, list codes
        /// pick values in GenericList, and follow-up queries read amounts and counts. Each
        /// ambiguous or missing value sets ret to false and writes a numbered info log; filling
        /// then continues with nulls.
        /// </summary>
        private static Opce FillOpce(DBLib db, bool canOpce, DataRow limit, DataTable attrs, ref bool ret)
        {
            string query;
            ParameterCollection parCols;
            Opce opce = new Opce();
            opce.LimitOpce = canOpce;
            if (opce.LimitOpce == true)
            {
                // attrs is non-null here because the callers load it whenever canOpce is true.
                // These filters test group types: 2004, 2006 or 114312 for the bank side, 2503 for
                // the client side and 2009 for the extension section.
                bool mspBanka = attrs.Select("IDLIMATTRGROUPTYPE IN (2004, 2006, 114312)").Length > 0;
                bool mspKlient = attrs.Select("IDLIMATTRGROUPTYPE = 2503").Length > 0;
                bool psVyjimka = attrs.Select("IDLIMATTRGROUPTYPE = 2009").Length > 0;

                // Bank only gives "Bank", client only gives "Client", both give "Both", and
                // neither gives "", which is then reported as ambiguity 1.
                string opceKdoMa01Pravo = mspBanka ? (mspKlient ? "Both" : "Bank") : (mspKlient ? "Client" : "");
                long? opceKdoMa01PravoId = null;
                if (opceKdoMa01Pravo != "") opceKdoMa01PravoId = GenericList.GetOne(db, "OPCE_KDO_MA_PRAVO", opceKdoMa01Pravo, "CZ").Id;
                else
                {
                    ret = false;
                    log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 1 {2}", limit["TYP"], limit["IDLIMIT"], "");
                }
                // True when either side is present, so it is the same as mspBanka || mspKlient.
                opce.MimoradnaSplatka = mspBanka ? true : mspKlient;
                if (mspBanka)
                {
                    // Both sides copy the same maturity, NEWCZK amount and right holder id from
                    // the limit row.
                    opce.MimoradnaSplatkaBanka.KonecneDatum = DataUtils.GetDate(limit["MATURITY"]);
                    opce.MimoradnaSplatkaBanka.Vyse = DataUtils.GetDecimal(limit["NEWCZK"]);
                    opce.MimoradnaSplatkaBanka.Pravo = opceKdoMa01PravoId;
                }
                if (mspKlient)
                {
                    opce.MimoradnaSplatkaKlient.KonecneDatum = DataUtils.GetDate(limit["MATURITY"]);
                    opce.MimoradnaSplatkaKlient.Vyse = DataUtils.GetDecimal(limit["NEWCZK"]);
                    opce.MimoradnaSplatkaKlient.Pravo = opceKdoMa01PravoId;

                    bool mspPopKonst = attrs.Select("LISTCODE IN ('C_TC_AG2003001_N_02', 'C_TC_AG2003001_N_03', 'C_TC_AG2003001_N_04', 'C_TC_AG2003001_N_05', 'C_TC_AG2003001_N_07')").Length > 0;
                    bool mspPopProm = attrs.Select("LISTCODE IN ('C_TC_AG2003001_N_06')").Length > 0;
                    // Exactly one fee kind must be present. Codes N_02–N_05 or N_07 alone give
                    // "P", N_06 alone gives "F", and both or neither give "" and ambiguity 2,
                    // logged with whether both were present.
                    string opceMSPopregelTyp = mspPopKonst && !mspPopProm ? "P" : (mspPopProm && !mspPopKonst ? "F" : "");
                    long? opceMSPopregelTypId = null;
                    if (opceMSPopregelTyp != "") opceMSPopregelTypId = GenericList.GetOne(db, "OPCE_MS_POPLATEK_TYP", opceMSPopregelTyp, "CZ").Id;
                    else
                    {
                        ret = false;
                        log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 2 {2}", limit["TYP"], limit["IDLIMIT"], mspPopKonst && mspPopProm);
                    }
                    opce.MimoradnaSplatkaKlient.PoplatekTyp = opceMSPopregelTypId;
                    if (mspPopKonst)
                    {
                        bool mspPopRoz = attrs.Select("LISTCODE IN ('C_TC_AG2003001_N_07')").Length > 0;
                        bool mspPopPer = attrs.Select("LISTCODE IN ('C_TC_AG2003001_N_02', 'C_TC_AG2003001_N_03', 'C_TC_AG2003001_N_04', 'C_TC_AG2003001_N_05')").Length > 0;
                        decimal? popPerc = null;
                        // N_07 alone fixes the percentage at 10. N_02–N_05 alone read it from
                        // attribute type 2503003. Both together are ambiguity 3.
                        if (mspPopRoz && !mspPopPer)
                        {
                            popPerc = 10;
                        }
                        else
                            if (mspPopPer && !mspPopRoz)
                            {
                                // The IN list is built from groups carrying N_02–N_05, which
                                // mspPopPer guarantees is non-empty.
                                query = @"SELECT DISTINCT VALUE FROM ID_CORPLIMITATTRIBUTE 
											WHERE IDLIMATTRIBUTETYPE = 2503003 AND @NOW BETWEEN VALIDFROM AND VALIDTO 
											AND IDCORPLIMITATTRGROUP IN (" + String.Join(",", (from DataRow row in attrs.Select("LISTCODE IN ('C_TC_AG2003001_N_02', 'C_TC_AG2003001_N_03', 'C_TC_AG2003001_N_04', 'C_TC_AG2003001_N_05')") select (row["IDCORPLIMITATTRGROUP"].ToString())).ToArray()) + ")";
                                parCols = new ParameterCollection(db);
                                parCols.AddDateTime("NOW", DateTime.Now);
                                DataTable tb = db.GetDataTable(query, parCols);
                                // Exactly one distinct value is used. Any other count leaves the
                                // percentage null without changing ret.
                                if (tb.Rows.Count == 1) popPerc = DataUtils.GetDecimal(tb.Rows[0]["VALUE"]);
                            }
                            else
                            {
                                ret = false;
                                log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 3 {2}", limit["TYP"], limit["IDLIMIT"], mspPopRoz && mspPopPer);
                            }
                        opce.MimoradnaSplatkaKlient.PoplatekProc = popPerc;
                    }
                    if (mspPopProm)
                    {
                        decimal? popValue = null;
                        // Reads the fixed fee amount from attribute type 2503005 in the N_06
                        // groups. Anything other than exactly one distinct value is ambiguity 4,
                        // logged with the row count.
                        query = @"SELECT DISTINCT VALUE FROM ID_CORPLIMITATTRIBUTE 
									WHERE IDLIMATTRIBUTETYPE = 2503005 AND @NOW BETWEEN VALIDFROM AND VALIDTO 
									AND IDCORPLIMITATTRGROUP IN (" + String.Join(",", (from DataRow row in attrs.Select("LISTCODE IN ('C_TC_AG2003001_N_06')") select (row["IDCORPLIMITATTRGROUP"].ToString())).ToArray()) + ")";
                        parCols = new ParameterCollection(db);
                        parCols.AddDateTime("NOW", DateTime.Now);
                        DataTable tbl = db.GetDataTable(query, parCols);
                        if (tbl.Rows.Count == 1) popValue = DataUtils.GetDecimal(tbl.Rows[0]["VALUE"]); else
                        {
                            ret = false;
                            log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 4 {2}", limit["TYP"], limit["IDLIMIT"], tbl.Rows.Count);
                        }
                        opce.MimoradnaSplatkaKlient.PoplatekCastka = popValue;
                    }
                    // Set from the presence of any attribute with list code N_01.
                    opce.MimoradnaSplatkaKlient.Naklady = attrs.Select("LISTCODE IN ('C_TC_AG2003001_N_01')").Length > 0;

                }
                // The extension flag is set from the presence of group type 2009 alone, even if
                // the details below turn out to be ambiguous.
                opce.ProdlouzeniSplatnosti = psVyjimka;
                if (psVyjimka)
                {
                    // The right holder code comes from attribute type 2009002 in the type-2009
                    // groups, whose presence psVyjimka guarantees. Anything other than exactly one
                    // distinct code is ambiguity 8, and then no extension details are filled.
                    query = @"SELECT DISTINCT L.CODE FROM ID_CORPLIMITATTRIBUTE A JOIN RM_LIST L ON L.IDLIST = A.IDLIST
								WHERE A.IDLIMATTRIBUTETYPE = 2009002 AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO 
								AND A.IDCORPLIMITATTRGROUP IN (" + String.Join(",", (from DataRow row in attrs.Select("IDLIMATTRGROUPTYPE = 2009") select (row["IDCORPLIMITATTRGROUP"].ToString())).ToArray()) + ")";
                    parCols = new ParameterCollection(db);
                    parCols.AddDateTime("NOW", DateTime.Now);
                    DataTable tb = db.GetDataTable(query, parCols);
                    if (tb.Rows.Count == 1)
                    {
                        // Code _03 sets both psBanka and psKlient, _02 only bank and _01 only
                        // client. Any other code sets neither and later becomes ambiguity 7.
                        bool psBanka = tb.Rows[0]["CODE"].ToString() == "C_TC_AG2009002_02" || tb.Rows[0]["CODE"].ToString() == "C_TC_AG2009002_03";
                        bool psKlient = tb.Rows[0]["CODE"].ToString() == "C_TC_AG2009002_01" || tb.Rows[0]["CODE"].ToString() == "C_TC_AG2009002_03";

                        query = @"SELECT DISTINCT L.CODE FROM ID_CORPLIMITATTRIBUTE A JOIN RM_LIST L ON L.IDLIST = A.IDLIST
								WHERE A.IDLIMATTRIBUTETYPE = 2009003 AND @NOW BETWEEN A.VALIDFROM AND A.VALIDTO 
								AND A.IDCORPLIMITATTRGROUP IN (" + String.Join(",", (from DataRow row in attrs.Select("IDLIMATTRGROUPTYPE = 2009") select (row["IDCORPLIMITATTRGROUP"].ToString())).ToArray()) + ")";
                        parCols = new ParameterCollection(db);
                        parCols.AddDateTime("NOW", DateTime.Now);
                        DataTable tbb = db.GetDataTable(query, parCols);
                        long? opceProSplFrekvenceId = null;
                        if (tbb.Rows.Count == 1)
                        {
                            // From attribute type 2009003, _01 maps to "O", _02 to "A" and every
                            // other code to "S" before the OPCE_FREKVENCE lookup. A count other
                            // than one is ambiguity 5.
                            string opceProSplFrekvence = tbb.Rows[0]["CODE"].ToString() == "C_TC_AG2009003_01" ? "O" : (tbb.Rows[0]["CODE"].ToString() == "C_TC_AG2009003_02" ? "A" : "S");
                            opceProSplFrekvenceId = GenericList.GetOne(db, "OPCE_FREKVENCE", opceProSplFrekvence, "CZ").Id;
                        }
                        else
                        {
                            ret = false;
                            log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 5 {2}", limit["TYP"], limit["IDLIMIT"], tbb.Rows.Count);
                        }

                        long? pocetDnu = null;
                        query = @"SELECT DISTINCT VALUE FROM ID_CORPLIMITATTRIBUTE 
									WHERE IDLIMATTRIBUTETYPE = 2009005 AND @NOW BETWEEN VALIDFROM AND VALIDTO 
									AND IDCORPLIMITATTRGROUP IN (" + String.Join(",", (from DataRow row in attrs.Select("IDLIMATTRGROUPTYPE = 2009") select (row["IDCORPLIMITATTRGROUP"].ToString())).ToArray()) + ")";
                        parCols = new ParameterCollection(db);
                        parCols.AddDateTime("NOW", DateTime.Now);
                        DataTable tbx = db.GetDataTable(query, parCols);
                        // The length in days comes from attribute type 2009005. A count other than
                        // one is ambiguity 6 and leaves it null.
                        if (tbx.Rows.Count == 1) pocetDnu = DataUtils.GetLong(tbx.Rows[0]["VALUE"]); else
                        {
                            ret = false;
                            log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 6 {2}", limit["TYP"], limit["IDLIMIT"], tbx.Rows.Count);
                        }

                        string opceKdoMa02Pravo = psBanka ? (psKlient ? "Both" : "Bank") : (psKlient ? "Client" : "");
                        long? opceKdoMa02PravoId = null;
                        if (opceKdoMa02Pravo != "") opceKdoMa02PravoId = GenericList.GetOne(db, "OPCE_KDO_MA_PRAVO", opceKdoMa02Pravo, "CZ").Id;
                        else
                        {
                            ret = false;
                            log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 7 {2}", limit["TYP"], limit["IDLIMIT"], "");
                        }

                        // Both sides receive the same maturity, frequency id, length and right
                        // holder id; a side is filled only when its flag is set.
                        if (psBanka)
                        {
                            opce.ProdlouzeniSplatnostiBanka.KonecneDatum = DataUtils.GetDate(limit["MATURITY"]);
                            opce.ProdlouzeniSplatnostiBanka.Frekvence = opceProSplFrekvenceId;
                            opce.ProdlouzeniSplatnostiBanka.DelkaDoby = pocetDnu;
                            opce.ProdlouzeniSplatnostiBanka.Pravo = opceKdoMa02PravoId;
                        }
                        if (psKlient)
                        {
                            opce.ProdlouzeniSplatnostiKlient.KonecneDatum = DataUtils.GetDate(limit["MATURITY"]);
                            opce.ProdlouzeniSplatnostiKlient.Frekvence = opceProSplFrekvenceId;
                            opce.ProdlouzeniSplatnostiKlient.DelkaDoby = pocetDnu;
                            opce.ProdlouzeniSplatnostiKlient.Pravo = opceKdoMa02PravoId;
                        }
                    }
                    else
                    {
                        ret = false;
                        log.InfoFormat("FillOpce {0}-{1} nejednoznačnost 8 {2}", limit["TYP"], limit["IDLIMIT"], tb.Rows.Count);
                    }
                }
            }
            // Sections that were not selected keep the default values that Opce gives them.
            return opce;
        }
	}
}
