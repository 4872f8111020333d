/*
 * Reads folder comments for one limit and the partners, limits, items and attachments linked to a
 * comment, for display. GetFolderComments finds the folder that holds the limit's document item
 * and returns its comments that have one of two result codes, each marked as checked or not
 * against a caller's id list. When not limited to checked comments, it then filters the rows in
 * memory by partner links and limit links. The two list methods render currently valid links as
 * HTML-encoded lines, and the other two return raw tables.
 */
using NORSATIX.Isor.Checklist.BL;
using cz.belletix.db;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NORSATIX.Isor.Checklist.BL
{
	public class clComments
	{
		/// <summary>
		/// aCheckedIds is a comma-separated id list that ToIdList cleans first; it feeds both the
		/// CHECKED column and, with aOnlyChecked, a SQL filter. With aOnlyChecked the partner and
		/// limit filtering below is skipped.
		/// </summary>
		public static DataTable GetFolderComments(DBLib aDb, long aLimitUID, long? aIdPartner, string aCheckedIds, bool aOnlyChecked)
		{
			aCheckedIds = ToIdList(aCheckedIds);
			// CHECKED is 'Y' when the comment's document id is in the cleaned list; the list "5,9"
			// marks document 9 'Y'. The folder subquery is compared with "=", so the limit UID
			// must resolve to a single folder.
			string query = @"SELECT C.IDDOCUMENT, D.NAME, C.IDPROCESS, C.PROCTEMPLCODE, C.STARTDATE, C.LASTUAFDATE, 
											DECODE((SELECT COUNT(1) FROM RM_DOCUMENT WHERE IDDOCUMENT = C.IDDOCUMENT AND IDDOCUMENT IN (" + aCheckedIds + "))" + @", 1, 'Y', 'N') CHECKED,
											C.IDCOMMENTTYPE, LCT.NAME COMMENTTYPE, C.IDAUTHOR, U.SURNAME || ' ' || U.FIRSTNAME AUTHOR,
											C.IDOWNER, C.IDRESULT, LR.NAME RESULT, C.IDAPPREQ, LA.NAME APPREQ, C.DESCRIPTION, C.IDAPPRAUTH
											FROM ID_FOLDERCOMMENT C
											JOIN RM_DOCUMENT D ON (D.IDDOCUMENT = C.IDDOCUMENT)
											JOIN RM_LIST LCT ON (LCT.IDLIST = C.IDCOMMENTTYPE)
											LEFT JOIN RM_LIST LR ON (LR.IDLIST = C.IDRESULT)
											LEFT JOIN RM_LIST LA ON (LA.IDLIST = C.IDAPPREQ)
											LEFT JOIN RM_USER U ON (C.IDAUTHOR = U.IDUSER)
											WHERE C.IDFOLDER = (SELECT DISTINCT DIF.IDFOLDER
																								FROM RM_DOCINFOLDER DIF
																								JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENT = DIF.IDDOCUMENT
																								JOIN ID_CORPLIMITPROPERTY CP ON CP.IDDOCUMENTITEM = DI.IDDOCUMENTITEM
																								WHERE CP.LIMIT_UID = @LUID)
											AND LR.CODE IN ('C_COMMRES_001','C_COMMRES_002')" + (aOnlyChecked ? " AND C.IDDOCUMENT IN (" + aCheckedIds + ")" : "") + " ORDER BY C.STARTDATE DESC";


			var prms = new ParameterCollection(aDb);
			prms.AddLong("LUID", aLimitUID);

			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, prms);

			if (!aOnlyChecked)
			{
				// The partner set is the given partner or, when none is given, the partners that
				// have a currently valid relation of type 1 with no sublimit to the newest
				// document item of the limit.
				List<long> faPartners = new List<long>();
				if (aIdPartner.HasValue)
				{
					faPartners.Add(aIdPartner.Value);
				}
				else
				{
					query = @"SELECT DISTINCT(IDPARTNER) IDPARTNER FROM ID_CORPLIMITPARTNERREL 
										WHERE IDCORPLIMITPARTNERRELTYPE = 1 AND SYSDATE BETWEEN VALIDFROM AND VALIDTO
										AND IDCORPSUBLIMIT IS NULL 
										AND IDDOCUMENTITEM = (SELECT MAX(IDDOCUMENTITEM) FROM ID_CORPLIMITPROPERTY WHERE LIMIT_UID = @LUID)";
					prms = new ParameterCollection(aDb);
					prms.AddLong("LUID", aLimitUID);

					DataTable limitFa = new DataTable();
					aDb.FillDataTable(limitFa, query, prms);
					foreach (DataRow row in limitFa.Rows)
					{
						faPartners.Add(Convert.ToInt64(row["IDPARTNER"]));
					}
				}

				query = "SELECT IDPARTNER FROM ID_COMMENTPARTNER WHERE IDFOLDERCOMMENT = @IDC AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";
				DataTable commentPartners;
				List<DataRow> checked_rows = new List<DataRow>();
				// A comment stays when it has no currently valid partner link, or when at least
				// one linked partner is in the partner set. The comment's IDDOCUMENT is bound as
				// IDFOLDERCOMMENT.
				foreach (DataRow row in result.Rows)
				{
					prms = new ParameterCollection(aDb);
					prms.AddLong("IDC", row["IDDOCUMENT"]);

					commentPartners = new DataTable();
					aDb.FillDataTable(commentPartners, query, prms);
					if (commentPartners.Rows.Count == 0)
					{
						checked_rows.Add(row);
					}
					else
					{
						foreach (DataRow commentPartner in commentPartners.Rows)
						{
							if (faPartners.Contains(Convert.ToInt64(commentPartner["IDPARTNER"])))
							{
								checked_rows.Add(row);
								break;
							}
						}
					}
				}
				query = @"SELECT CP.LIMIT_UID FROM ID_COMMENTLIMIT CL JOIN ID_CORPLIMITPROPERTY CP ON CP.IDDOCUMENTITEM = CL.IDDOCUMENTITEM
									WHERE CL.IDFOLDERCOMMENT = @IDC AND SYSDATE BETWEEN CL.VALIDFROM AND CL.VALIDTO";

				// The loop runs over result.Rows, so removing from checked_rows is allowed. A kept
				// comment is dropped when it has limit links and none of them is this limit UID.
				// Comments with no limit links stay.
				foreach (DataRow row in result.Rows)
				{
					if (checked_rows.Contains(row))
					{
						prms = new ParameterCollection(aDb);
						prms.AddLong("IDC", row["IDDOCUMENT"]);

						DataTable commentLimits = new DataTable();
						aDb.FillDataTable(commentLimits, query, prms);

						if (commentLimits.Rows.Count > 0 && commentLimits.Select("LIMIT_UID="+aLimitUID.ToString()).Length==0)
						{
							checked_rows.Remove(row);
						}
					}
				}

				// Clone copies only the schema. checked_rows keeps the order of result, so the
				// rows stay sorted by STARTDATE descending.
				DataTable result2 = result.Clone();

				foreach (DataRow row in checked_rows)
				{
					result2.ImportRow(row);
				}

				result = result2;
			}

			return result;
		}

		/// <summary>
		/// Keeps only the comma-separated parts that parse as long and rewrites them, so " 4, x,7"
		/// becomes "4,7". An empty input, or one with no valid part, gives "NULL", which keeps "IN
		/// (...)" valid while matching no row.
		/// </summary>
		private static string ToIdList(string aIds)
		{
			List<string> ids = new List<string>();
			if (!string.IsNullOrEmpty(aIds))
			{
				foreach (string part in aIds.Split(','))
				{
					long id;
					if (long.TryParse(part.Trim(), out id))
					{
						ids.Add(id.ToString());
					}
				}
			}
			return ids.Count > 0 ? string.Join(",", ids) : "NULL";
		}

		/// <summary>
		/// Organisation partners (type 1 or 3, or type 4 whose second type is 1 or 3) show their
		/// name and IDENTNUMBER in parentheses. All other partners show surname, first name and
		/// IDENTIFICATIONNUMBER.
		/// </summary>
		public static string GetCommentPartnerList(DBLib aDb, long aIdComment)
		{
			string query = @"SELECT DECODE(P.IDPARTNERTYPE, 1, P.NAME || '(' || P.IDENTNUMBER || ')', 3, P.NAME || '(' || P.IDENTNUMBER || ')', 4, DECODE(P.IDPARTNERTYPE2, 1, P.NAME || '(' || P.IDENTNUMBER || ')', 3, P.NAME || '(' || P.IDENTNUMBER || ')', P.SURNAME || ' ' || P.FIRSTNAME1 || '(' || P.IDENTIFICATIONNUMBER || ')'), P.SURNAME || ' ' || P.FIRSTNAME1 || '(' || P.IDENTIFICATIONNUMBER || ')') PARTNER
													from ID_COMMENTPARTNER CP
													JOIN RM_PARTNER P ON (P.IDPARTNER = CP.IDPARTNER)
													WHERE CP.IDFOLDERCOMMENT = @ID AND SYSDATE BETWEEN CP.VALIDFROM AND CP.VALIDTO";

			var prms = new ParameterCollection(aDb);
			prms.AddLong("ID", aIdComment);

			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, prms);

			string html = "";
			if (result.Rows.Count > 0)
			{
				foreach (DataRow row in result.Rows)
				{
					// Each name is HTML-encoded and followed by <br/>, including the last one.
					html += System.Net.WebUtility.HtmlEncode(row["PARTNER"].ToString()) + "<br/>";
				}
			}
			else
			{
				// A non-breaking space is returned when there are no rows, so the result is never
				// an empty string.
				html = "&nbsp;";
			}
			return html;
		}

		/// <summary>
		/// Builds the same encoded &lt;br/&gt; list as GetCommentPartnerList, using the names of
		/// the limits currently linked to the comment.
		/// </summary>
		public static string GetCommentLimitList(DBLib aDb, long aIdComment)
		{
			string query = @"SELECT P.LIMITNAME
													from ID_COMMENTLIMIT CL
													JOIN ID_CORPLIMITPROPERTY P ON (P.IDDOCUMENTITEM = CL.IDDOCUMENTITEM)
													WHERE CL.IDFOLDERCOMMENT = @ID AND SYSDATE BETWEEN CL.VALIDFROM AND CL.VALIDTO";

			var prms = new ParameterCollection(aDb);
			prms.AddLong("ID", aIdComment);

			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, prms);

			string html = "";
			if (result.Rows.Count > 0)
			{
				foreach (DataRow row in result.Rows)
				{
					html += System.Net.WebUtility.HtmlEncode(row["LIMITNAME"].ToString()) + "<br/>";
				}
			}
			else
			{
				html = "&nbsp;";
			}
			return html;
		}

		/// <summary>
		/// Returns the items of the comment's document, newest first; the inner join drops items
		/// whose creator has no RM_USER row.
		/// </summary>
		public static DataTable GetCommentItems(DBLib aDb, long aIdComment)
		{
			string query = @"SELECT DI.IDDOCUMENTITEM, DI.IDUSERCREATEDBY IDAUTHOR, DI.CODE ROLECODE,
												DI.NAME ROLENAME, DI.NOTE, DI.CREATEDAT, U.SURNAME || ' ' || U.FIRSTNAME AUTHOR
												FROM RM_DOCUMENTITEM DI
												JOIN RM_USER U ON (DI.IDUSERCREATEDBY = U.IDUSER)
												WHERE DI.IDDOCUMENT = @ID ORDER BY DI.CREATEDAT DESC";
			var prms = new ParameterCollection(aDb);
			prms.AddLong("ID", aIdComment);

			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, prms);

			return result;
		}

		/// <summary>
		/// aIdComment is matched against RM_ATTACHMENT.IDDOCUMENT. Only attachments valid now are
		/// returned, ordered by ORDERNUM, and the outer join keeps attachments whose creator is
		/// unknown.
		/// </summary>
		public static DataTable GeCommentUSDocs(DBLib aDb, long aIdComment)
		{
			string query = @"SELECT A.IDDOCUMENT, A.IDATTACHMENT IDUSDOC, A.NAME, A.ORIGINALFILENAME FILENAME, A.CONTENTLENGTH FILESIZE,
												A.ORDERNUM, A.IDUSERCREATEDBY, U.SURNAME || ' ' || U.FIRSTNAME CREATEDBY, A.CREATEDAT
												FROM RM_ATTACHMENT A
												LEFT OUTER JOIN RM_USER U ON (U.IDUSER = A.IDUSERCREATEDBY)
												WHERE A.IDDOCUMENT = @IDDOC AND SYSDATE BETWEEN A.VALIDFROM AND A.VALIDTO ORDER BY A.ORDERNUM";
			var prms = new ParameterCollection(aDb);
			prms.AddLong("IDDOC", aIdComment);

			DataTable result = new DataTable();
			aDb.FillDataTable(result, query, prms);

			return result;
		}


	}
}
