/*
 * Loads, edits and stores one checklist condition row of CL_CONDITION, together with the type
 * code, user names and result names joined to it. The id constructor calls Load, which fills every
 * field from one joined row. Save then reads the stored row again and updates only the columns
 * that differ, then syncs the currently valid links in CL_CONDITIONEXCEPTION with the Exceptions
 * list. CreateCondition inserts a row flagged TEMP='Y' and returns it loaded.
 * DeleteTemporaryConditions or ConfirmTemporaryConditions later drops or keeps one user's
 * temporary rows of a checklist.
 */
using NORSATIX.Isor.Checklist.BL;
using cz.belletix.db;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NORSATIX.Isor.Checklist.BL
{
	public class clChecklistCondition
	{
		private long mIdCondition;
		private long mIdChecklist;
		private long mIdConditionType;
		private string mTypeCode;
		private long? mIdConditionTemplate;
		private int mOrdernum;
		private string mText;
		private string mFulfilmentDate;
		private bool mEditableText;
		private bool mEditableFullfilmentDate;
		private bool mOutOfProcessing;

		/// <summary>
		/// Key/value pairs that clList.GetCachedList returns for the result list group that Load
		/// resolves.
		/// </summary>
		private List<KeyValuePair<string, string>> mResultList;
		/// <summary>
		/// Document ids that Save keeps as active exceptions of this condition; Load always starts
		/// it empty.
		/// </summary>
		private List<long> mExceptions;

		private long mIdUserCreatedBy;
		private string mUserCreatedBy;
		private DateTime mCreatedAt;
		private long? mFirstCheckIdUser;
		private string mFirstCheckUser;
		private long? mFirstCheckIdResult;
		private string mFirstCheckResult;
		private DateTime? mFirstCheckDate;
		private long? mSecondCheckIdResult;
		private string mSecondCheckResult;
		private long? mSecondCheckIdUser;
		private string mSecondCheckUser;
		private DateTime? mSecondCheckDate;

		public long IdCondition { get { return mIdCondition; } set { mIdCondition = value; } }
		public long IdChecklist { get { return mIdChecklist; } set { mIdChecklist = value; } }
		public long IdConditionType { get { return mIdConditionType; } set { mIdConditionType = value; } }
		public long? IdConditionTemplate { get { return mIdConditionTemplate; } set { mIdConditionTemplate = value; } }
		public string TypeCode { get { return mTypeCode; } set { mTypeCode = value; } }
		public string Text { get { return mText; } set { mText = value; } }
		public string FulfilmentDate { get { return mFulfilmentDate; } set { mFulfilmentDate = value; } }
		public int Ordernum { get { return mOrdernum; } set { mOrdernum = value; } }
		public bool EditableText { get { return mEditableText; } set { mEditableText = value; } }
		public bool EditableFullfilmentDate { get { return mEditableFullfilmentDate; } set { mEditableFullfilmentDate = value; } }
		public bool OutOfProcessing { get { return mOutOfProcessing; } set { mOutOfProcessing = value; } }

		public long IdUserCreatedBy { get { return mIdUserCreatedBy; } set { mIdUserCreatedBy = value; } }
		public string UserCreatedBy { get { return mUserCreatedBy; } set { mUserCreatedBy = value; } }
		public DateTime CreatedAt { get { return mCreatedAt; } set { mCreatedAt = value; } }


		public long? FirstCheckIdResult { get { return mFirstCheckIdResult; } set { mFirstCheckIdResult = value; } }
		public string FirstCheckResult { get { return mFirstCheckResult; } set { mFirstCheckResult = value; } }
		public long? FirstCheckIdUser { get { return mFirstCheckIdUser; } set { mFirstCheckIdUser = value; } }
		public string FirstCheckUser { get { return mFirstCheckUser; } set { mFirstCheckUser = value; } }
		public DateTime? FirstCheckDate { get { return mFirstCheckDate; } set { mFirstCheckDate = value; } }

		public long? SecondCheckIdResult { get { return mSecondCheckIdResult; } set { mSecondCheckIdResult = value; } }
		public string SecondCheckResult { get { return mSecondCheckResult; } set { mSecondCheckResult = value; } }
		public long? SecondCheckIdUser { get { return mSecondCheckIdUser; } set { mSecondCheckIdUser = value; } }
		public string SecondCheckUser { get { return mSecondCheckUser; } set { mSecondCheckUser = value; } }
		public DateTime? SecondCheckDate { get { return mSecondCheckDate; } set { mSecondCheckDate = value; } }


		public List<KeyValuePair<string, string>> ResultList { get { return mResultList; } set { mResultList = value; } }
		/// <summary>
		/// Reads mExceptions directly, so the list must be set first, through Load or the
		/// Exceptions setter.
		/// </summary>
		public int CountOfExceptions { get { return mExceptions.Count; } }
		public List<long> Exceptions { get { return mExceptions; } set { mExceptions = value; } }
		/// <summary>
		/// Leaves every field at its default, including the null lists, so the caller must fill
		/// them before using Save or CountOfExceptions.
		/// </summary>
		public clChecklistCondition()
		{

		}

		/// <summary>
		/// The id is set before Load because Load binds it as the query parameter; an id without a
		/// matching row fails at Rows[0].
		/// </summary>
		public clChecklistCondition(DBLib aDB, long aIdCondition)
		{
			mIdCondition = aIdCondition;
			Load(aDB);
		}

		public void Save(DBLib aDB, DateTime aNow, long aIdUser, string aUser)
		{
			var query = "SELECT * FROM CL_CONDITION WHERE IDCONDITION = @ID";
			var prms = new ParameterCollection(aDB);
			prms.AddLong("ID", mIdCondition);

			var orig = new DataTable();
			aDB.FillDataTable(orig, query, prms);

			var update = false;
			query = "UPDATE CL_CONDITION SET ";
			prms = new ParameterCollection(aDB);
			// The stored value is compared as a string, and a NULL column reads as "". An empty
			// Text therefore counts as unchanged against NULL.
			if (!mText.Equals(orig.Rows[0]["TEXT"].ToString()))
			{
				query += "TEXT = @T, ";
				// Crop keeps at most 1000 characters, so a 1200-character text is stored as its
				// first 1000.
				prms.AddString("T", Crop(mText, 1000));
				update = true;
			}

			if (!mFulfilmentDate.Equals(orig.Rows[0]["FULFILMENTDATE"].ToString()))
			{
				query += "FULFILMENTDATE = @FD, ";
				prms.AddString("FD", Crop(mFulfilmentDate, 500));
				update = true;
			}

			// The flag is stored as 'Y' or 'N'; any stored value other than "Y" counts as false.
			if (mOutOfProcessing != (orig.Rows[0]["OUTOFPROCESSING"].ToString() == "Y"))
			{
				query += "OUTOFPROCESSING = @OP, ";
				prms.AddString("OP", mOutOfProcessing ? "Y" : "N");
				update = true;
			}
			// The first check is written only when a result id is set, it differs from the stored
			// id (15 against 12 gives "15" != "12", so it is written) and the result name is not
			// blank. The user and date come from aIdUser and @NOW, not from FirstCheckIdUser or
			// FirstCheckDate.
			if (mFirstCheckIdResult.HasValue && !mFirstCheckIdResult.Value.ToString().Equals(orig.Rows[0]["FIRSTCHECKIDRESULT"].ToString()) && mFirstCheckResult.Trim() != string.Empty)
			{
				query += "FIRSTCHECKIDRESULT = @FID, FIRSTCHECKIDUSER = @IDU1, FIRSTCHECKDATE = @NOW, ";
				prms.AddLong("FID", mFirstCheckIdResult);
				prms.AddLong("IDU1", aIdUser);
				update = true;
			}

			if (mSecondCheckIdResult.HasValue && !mSecondCheckIdResult.Value.ToString().Equals(orig.Rows[0]["SECONDCHECKIDRESULT"].ToString())  && mSecondCheckResult.Trim() != string.Empty)
			{
				query += "SECONDCHECKIDRESULT = @SID, SECONDCHECKIDUSER = @IDU2, SECONDCHECKDATE = @NOW, ";
				prms.AddLong("SID", mSecondCheckIdResult);
				prms.AddLong("IDU2", aIdUser);
				update = true;
			}

			if (update)
			{
				// @NOW is added only here, and the check-date assignments above reuse it.
				query += "LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDCONDITION = @ID";
				prms.AddLong("ID", mIdCondition);
				prms.AddString("U", aUser);
				prms.AddDateTime("NOW", aNow);

				aDB.ExecuteNonQuery(query, prms);
			}


			// Ends, by setting VALIDTO to now, each currently valid exception of this condition
			// whose document is not in the list. With an empty list it ends all of them. For
			// example, active {5,7} with the list {7,9} ends 5.
			query = @"UPDATE CL_CONDITIONEXCEPTION SET VALIDTO = @NOW, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
								WHERE IDCONDITION = @ID AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";
			if (mExceptions.Count > 0)
			{
				query += " AND IDDOCEXCEPTION NOT IN ("+string.Join(",", mExceptions.Select(i => i.ToString()).ToArray())+")";
			}
			prms = new ParameterCollection(aDB);
			prms.AddLong("ID", mIdCondition);
			prms.AddString("U", aUser);
			prms.AddDateTime("NOW", aNow);
			aDB.ExecuteNonQuery(query, prms);
			if (mExceptions.Count > 0)
			{
				// Adds links only for listed ids that exist in RM_DOCUMENT and have no currently
				// valid link. In the example above, 9 is inserted and 7 keeps its existing row.
				// The ids are longs written straight into the SQL text.
				query = @"INSERT INTO CL_CONDITIONEXCEPTION (IDCONDITIONEXCEPTION, IDCONDITION, IDDOCEXCEPTION, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
								SELECT CL_CONDITIONEXCEPTION_SEQ.NEXTVAL, @ID, IDDOCUMENT, @NOW, TO_DATE('1.1.2999', 'DD.MM.YYYY'), @U, @NOW
								FROM RM_DOCUMENT
								WHERE IDDOCUMENT IN (" + string.Join(",", mExceptions.Select(i => i.ToString()).ToArray()) + ")" +@"
								AND IDDOCUMENT NOT IN (SELECT IDDOCEXCEPTION FROM CL_CONDITIONEXCEPTION WHERE IDCONDITION = @ID AND SYSDATE BETWEEN VALIDFROM AND VALIDTO)";
				prms = new ParameterCollection(aDB);
				prms.AddLong("ID", mIdCondition);
				prms.AddString("U", aUser);
				prms.AddDateTime("NOW", aNow);
				aDB.ExecuteNonQuery(query, prms);
			}
		}

		/// <summary>
		/// Returns text unchanged when it fits within length, otherwise its first length
		/// characters; text must not be null.
		/// </summary>
		private string Crop (string text, int length)
		{
			if (text.Length <= length)
			{
				return text;
			}
			else
			{
				return text.Substring(0, length);
			}
		}

		private void Load(DBLib aDB)
		{
			// The inner joins on the condition type, its check-type mapping and the creating user
			// mean a condition missing any of them returns no row. If the mapping has several rows
			// for the type, only the first returned row is used.
			var query = @"SELECT C.*, CT.CODE TYPECODE, NVL(TEMP.IDRESULTLISTGROUP, CCH.IDRESULTLISTGROUP) IDRESULTLISTGROUP,
								U.SURNAME || ' ' || U.FIRSTNAME USERCREATEDBY,
								FU.SURNAME || ' ' || FU.FIRSTNAME FIRSTCHECKUSER,
								SU.SURNAME || ' ' || SU.FIRSTNAME SECONDCHECKUSER,
								FR.NAME FIRSTCHECKRESULT, SR.NAME SECONDCHECKRESULT
								FROM CL_CONDITION C
								JOIN CL_CONDITIONTYPE CT ON CT.IDCONDITIONTYPE = C.IDCONDITIONTYPE
								JOIN CL_CONDTYPETOCHECKTYPE CCH ON CT.IDCONDITIONTYPE = CCH.IDCONDITIONTYPE
								JOIN RM_USER U ON U.IDUSER = C.IDUSERCREATEDBY
								LEFT JOIN CL_CONDITIONTEMPLATE TEMP ON TEMP.IDCONDITIONTEMPLATE = C.IDCONDITIONTEMPLATE
								LEFT JOIN RM_USER FU ON FU.IDUSER = C.FIRSTCHECKIDUSER
								LEFT JOIN RM_USER SU ON SU.IDUSER = C.SECONDCHECKIDUSER
								LEFT JOIN RM_LIST FR ON FR.IDLIST = C.FIRSTCHECKIDRESULT
								LEFT JOIN RM_LIST SR ON SR.IDLIST = C.SECONDCHECKIDRESULT
								WHERE C.IDCONDITION = @ID";
			var prms = new ParameterCollection(aDB);
			prms.AddLong("ID", mIdCondition);

			var data = new DataTable();
			aDB.FillDataTable(data, query, prms);
			var row = data.Rows[0];

			mIdConditionType = Convert.ToInt64(row["IDCONDITIONTYPE"]);
			mIdChecklist = Convert.ToInt64(row["IDCHECKLIST"]);
			mTypeCode = row["TYPECODE"].ToString();
			mText = row["TEXT"].ToString();
			mFulfilmentDate = row["FULFILMENTDATE"].ToString();
			// Y/N columns map to true only for exactly "Y".
			mEditableText = row["EDITABLETEXT"].ToString() == "Y";
			mEditableFullfilmentDate = row["EDITABLEFULLFD"].ToString() == "Y";
			mOutOfProcessing = row["OUTOFPROCESSING"].ToString() == "Y";
			mCreatedAt = Convert.ToDateTime(row["CREATEDAT"]);
			mIdUserCreatedBy = Convert.ToInt64(row["IDUSERCREATEDBY"]);
			mUserCreatedBy = row["USERCREATEDBY"].ToString();

			mOrdernum = Convert.ToInt32(row["ORDERNUM"]);
			// Exceptions are not read from CL_CONDITIONEXCEPTION here, so Save right after Load
			// ends every active exception unless the list is filled first.
			mExceptions = new List<long>();

			// The check fields and mIdConditionTemplate stay null when their columns are NULL.
			mIdConditionTemplate = row["IDCONDITIONTEMPLATE"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["IDCONDITIONTEMPLATE"]);
			mFirstCheckIdUser = row["FIRSTCHECKIDUSER"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["FIRSTCHECKIDUSER"]);
			// The user and result names are read only when their id columns are non-null, so a
			// name stays null exactly when its id is null.
			mFirstCheckUser = row["FIRSTCHECKIDUSER"] == DBNull.Value ? null : row["FIRSTCHECKUSER"].ToString();
			mFirstCheckIdResult = row["FIRSTCHECKIDRESULT"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["FIRSTCHECKIDRESULT"]);
			mFirstCheckResult = row["FIRSTCHECKIDRESULT"] == DBNull.Value ? null : row["FIRSTCHECKRESULT"].ToString();
			mFirstCheckDate = row["FIRSTCHECKDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["FIRSTCHECKDATE"]);
			mSecondCheckIdUser = row["SECONDCHECKIDUSER"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["SECONDCHECKIDUSER"]);
			mSecondCheckUser = row["SECONDCHECKIDUSER"] == DBNull.Value ? null : row["SECONDCHECKUSER"].ToString();
			mSecondCheckIdResult = row["SECONDCHECKIDRESULT"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["SECONDCHECKIDRESULT"]);
			mSecondCheckResult = row["SECONDCHECKIDRESULT"] == DBNull.Value ? null : row["SECONDCHECKRESULT"].ToString();
			mSecondCheckDate = row["SECONDCHECKDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["SECONDCHECKDATE"]);
			// NVL takes the template's result list group when a template is linked, otherwise the
			// group of the type mapping; if both are NULL, Convert.ToInt64 fails on DBNull.
			mResultList = clList.GetCachedList(aDB, Convert.ToInt64(row["IDRESULTLISTGROUP"]));
		}

		/// <summary>
		/// The id comes from the sequence before the insert so the new row can be reloaded by id.
		/// ORDERNUM is the highest number in the same checklist and type plus one, or 1 when there
		/// is none; existing 1, 2 and 4 give 5. The row starts temporary, with both editable flags
		/// set, a fixed default text and the database SYSDATE as creation time.
		/// </summary>
		public static clChecklistCondition CreateCondition(DBLib aDB, long aIdChecklist, long aIdConditionType, long aIdUser, string aUser)
		{
			var query = "SELECT CL_CONDITION_SEQ.NEXTVAL FROM DUAL";
			var id = aDB.GetLongResult(query, null);

			query = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, EDITABLETEXT, EDITABLEFULLFD, TEMP, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
									VALUES (@IDC, @IDCT, @ID, (SELECT NVL(MAX(ORDERNUM)+1,1) FROM CL_CONDITION WHERE IDCHECKLIST = @ID AND IDCONDITIONTYPE = @IDCT),
											'Text podmínky', 'Y', 'Y', 'Y', @IDU, @U, SYSDATE)";
			var prms = new ParameterCollection(aDB);
			prms.AddLong("ID", aIdChecklist);
			prms.AddLong("IDC", id);
			prms.AddLong("IDCT", aIdConditionType);
			prms.AddLong("IDU", aIdUser);
			prms.AddString("U", aUser);
			aDB.ExecuteNonQuery(query, prms);

			var res = new clChecklistCondition(aDB, id);
			
			return res;
		}

		/// <summary>
		/// Removes only this user's rows of the checklist that are still TEMP='Y'. Confirmed rows
		/// and other users' temporary rows stay.
		/// </summary>
		public static void DeleteTemporaryConditions(DBLib aDB, long aIdChecklist, long aIdUser)
		{
			var query = "DELETE FROM CL_CONDITION WHERE IDCHECKLIST = @ID AND TEMP = 'Y' AND IDUSERCREATEDBY = @IDU";
			var prms = new ParameterCollection(aDB);
			prms.AddLong("ID", aIdChecklist);
			prms.AddLong("IDU", aIdUser);			
			aDB.ExecuteNonQuery(query, prms);
		}

		/// <summary>
		/// Clears TEMP for the same set of rows that DeleteTemporaryConditions would remove, so
		/// afterwards that call no longer touches them.
		/// </summary>
		public static void ConfirmTemporaryConditions(DBLib aDB, long aIdChecklist, long aIdUser)
		{
			var query = "UPDATE CL_CONDITION SET TEMP = 'N' WHERE IDCHECKLIST = @ID AND TEMP = 'Y' AND IDUSERCREATEDBY = @IDU";
			var prms = new ParameterCollection(aDB);
			prms.AddLong("ID", aIdChecklist);
			prms.AddLong("IDU", aIdUser);
			aDB.ExecuteNonQuery(query, prms);
		}
	}
}
