/*
 * Reads, edits and creates checklists of conditions stored in Oracle tables, working through a
 * shared DBLib connection. An instance loads one checklist in its constructor: the header row, the
 * condition types valid today for its checklist type, and its conditions with their attached
 * exceptions. Instance methods write changes or state moves and then call Load again so the fields
 * match the database. The static methods build new checklists or new versions inside one
 * transaction each, fill conditions from templates, limit classification attributes and document
 * statements, and roll back and rethrow on any failure. Every new version is a new row with VERSNR
 * + 1, and the row it was copied from is set LOCKED = 'Y'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using cz.belletix.db;

namespace NORSATIX.Isor.Checklist.BL {
	/// <summary>
	/// One checklist row plus its loaded conditions. All data comes from the database, and most
	/// properties are read-only snapshots that the next Load replaces.
	/// </summary>
	public class clChecklist {
		/// <summary>
		/// Group codes that CanEdit passes to clUser.IsUserInGroup; the two ESS_CORP_AM codes
		/// govern LIMIT checklists in process, and the CCT code governs approved LIMIT and
		/// in-process DRAWDOWN checklists.
		/// </summary>
		protected const string UG_ACC = "ESS_CORP_AM";
		protected const string UG_ACC_LC = "ESS_CORP_AM_LC";
		protected const string UG_CCT = "ESS_CORP_CCT";

		#region Properties

		// Base

		private DBLib mDB;

		/// <summary>
		/// Key used by every query and update of the instance. Setting it does not reload; the
		/// other fields keep the values of the checklist loaded before until Load runs again.
		/// </summary>
		private Int64 mIdChecklist;
		public Int64 IdChecklist {
			get { return mIdChecklist; }
			set { mIdChecklist = value; }
		}

		/// <summary>
		/// Checklist code of the form CHKL/yyyy/MM/nnnnnn built by GenNewChecklistCode; new
		/// versions copy it unchanged, so several rows can share one code and differ in Version.
		/// </summary>
		private String mCode;
		public String Code {
			get { return mCode; }
		}

		/// <summary>
		/// Only Note is written back by Save; changes to other settable properties such as IsLocked
		/// stay in this object.
		/// </summary>
		private String mNote;
		public String Note {
			get { return mNote; }
			set { mNote = value; }
		}

		private String mStateCode;
		public String StateCode {
			get { return mStateCode; }
		}

		private String mStateName;
		public String StateName {
			get { return mStateName; }
		}

		private String mTypeCode;
		public String TypeCode {
			get { return mTypeCode; }
		}

		/// <summary>
		/// Exact, case-sensitive comparison with the type code from CL_CHECKLISTTYPE; any other
		/// code, including DRAWDOWN, gives false.
		/// </summary>
		public Boolean IsLimitType {
			get { return mTypeCode == "LIMIT"; }
		}

		/// <summary>
		/// Read from VERSNR. New checklists start at 1 and each new-version method inserts the old
		/// value + 1.
		/// </summary>
		private Int32 mVersion;
		public Int32 Version {
			get { return mVersion; }
		}

		private Int64 mIdChecklistType;
		public Int64 IdChecklistType {
			get { return mIdChecklistType; }
		}

		private Int64 mIdChecklistStateType;
		public Int64 IdChecklistStateType {
			get { return mIdChecklistStateType; }
		}

		/// <summary>
		/// True only when the LOCKED column holds exactly "Y". The new-version and lock methods set
		/// the source row to 'Y' and insert the copy with 'N', so the unlocked row is the current
		/// version.
		/// </summary>
		private Boolean mIsLocked;
		public Boolean IsLocked {
			get { return mIsLocked; }
			set { mIsLocked = value; }
		}

		/// <summary>
		/// Nullable because Load reads these columns through ToLong, which gives null for DBNull.
		/// </summary>
		private Int64? mIdPartner;
		public Int64? IdPartner {
			get { return mIdPartner; }
		}

		private Int64? mLimitUID;
		public Int64? LimitUID {
			get { return mLimitUID; }
		}

		private Int64? mIdFolderMS;
		public Int64? IdFolderMS {
			get { return mIdFolderMS; }
		}

		/// <summary>
		/// Condition types currently mapped to this checklist's type, in CT.ORDERNUM order, filled
		/// by Load.
		/// </summary>
		private List<ConditionType> mConditionTypes;
		public List<ConditionType> ConditionTypes {
			get { return mConditionTypes; }
		}

		// User data

		private Int64 mIdUserCreatedBy;
		public Int64 IdUserCreatedBy {
			get { return mIdUserCreatedBy; }
		}

		private String mUserCreatedBy;
		public String UserCreatedBy {
			get { return mUserCreatedBy; }
		}

		private DateTime mCreatedAt;
		public DateTime CreatedAt {
			get { return mCreatedAt; }
		}

		private Int64? mIdUserApprovedBy;
		public Int64? IdUserApprovedBy {
			get { return mIdUserApprovedBy; }
		}

		private String mUserApprovedBy;
		public String UserApprovedBy {
			get { return mUserApprovedBy; }
		}

		private DateTime? mApprovedAt;
		public DateTime? ApprovedAt {
			get { return mApprovedAt; }
		}

		private Int64? mIdUserAuthorizedBy;
		public Int64? IdUserAuthorizedBy {
			get { return mIdUserAuthorizedBy; }
		}

		private String mUserAuthorizedBy;
		public String UserAuthorizedBy {
			get { return mUserAuthorizedBy; }
		}

		private DateTime? mAuthorizedAt;
		public DateTime? AuthorizedAt {
			get { return mAuthorizedAt; }
		}

		private Int64? mIdUserEditedBy;
		public Int64? IdUserEditedBy {
			get { return mIdUserEditedBy; }
		}

		private String mUserEditedBy;
		public String UserEditedBy {
			get { return mUserEditedBy; }
		}

		private DateTime? mEditedAt;
		public DateTime? EditedAt {
			get { return mEditedAt; }
		}

		// Conditions

		private List<clChecklistCondition> mConditions;
		/// <summary>
		/// Filled by Load in condition type order, then condition order. Save calls Save on every
		/// item in this list, so replacing it changes what is written.
		/// </summary>
		public List<clChecklistCondition> Conditions {
			get { return mConditions; }
			set { mConditions = value; }
		}

		#endregion




		#region Construktor and load
		/// <summary>
		/// Loads at once. A missing ID makes Load throw, so no instance exists for a checklist that
		/// is not in the database.
		/// </summary>
		public clChecklist(DBLib aDb, Int64 aIdChecklist) {
			mDB = aDb;
			mIdChecklist = aIdChecklist;

			Load();
		}

		/// <summary>
		/// Fills every field from three kinds of query: the header, the condition types, and the
		/// conditions with one extra query per condition for its exceptions. Every mutator calls it
		/// again after writing.
		/// </summary>
		protected void Load() {
			// base
			String _SQL = @"SELECT CH.*, ST.CODE STATECODE, ST.NAME STATENAME, CHT.CODE TYPECODE, CHT.IDCHECKLISTTYPE, ST.IDCHECKLISTSTATETYPE,
											A.SURNAME || ' ' || A.FIRSTNAME USERCREATEDBY, 
											DECODE(AP.IDUSER, NULL, NULL, AP.SURNAME || ' ' || AP.FIRSTNAME) USERAPPROVEDBY,
											DECODE(AU.IDUSER, NULL, NULL, AU.SURNAME || ' ' || AU.FIRSTNAME) USERAUTHORIZEDBY, 
											DECODE(ED.IDUSER, NULL, NULL, ED.SURNAME || ' ' || ED.FIRSTNAME) USERLASTLYEDITEDBY
											FROM CL_CHECKLIST CH
											JOIN CL_CHECKLISTTYPE CHT ON CHT.IDCHECKLISTTYPE = CH.IDCHECKLISTTYPE
											JOIN CL_CHECKLISTSTATETYPE ST ON ST.IDCHECKLISTSTATETYPE = CH.IDCHECKLISTSTATETYPE
											JOIN RM_USER A ON A.IDUSER = CH.IDUSERCREATEDBY
											LEFT JOIN RM_USER AP ON AP.IDUSER = CH.IDUSERAPPROVEDBY
											LEFT JOIN RM_USER AU ON AU.IDUSER = CH.IDUSERAUTHORIZEDBY
											LEFT JOIN RM_USER ED ON ED.IDUSER = CH.IDUSERLASTLYEDITEDBY
											WHERE CH.IDCHECKLIST = @ID";

			// The DBLib parameter collection binds @ID by name; a new collection is built for
			// every query because the names differ.
			ParameterCollection _PARAMS = new ParameterCollection(mDB);
			_PARAMS.AddLong("ID", mIdChecklist);

			DataTable _data = new DataTable();
			mDB.FillDataTable(_data, _SQL, _PARAMS);
			// The header query joins the type, state and creator with inner joins, so a row with a
			// missing reference there also counts as not found.
			if (_data.Rows.Count == 0)
				throw new Exception("Checklist not found with ID=" + mIdChecklist);

			// DBNull.ToString() yields an empty string, so null text columns come out as "" rather
			// than null.
			mCode = _data.Rows[0]["CODE"].ToString();
			mNote = _data.Rows[0]["NOTE"].ToString();
			mStateCode = _data.Rows[0]["STATECODE"].ToString();
			mStateName = _data.Rows[0]["STATENAME"].ToString();
			mTypeCode = _data.Rows[0]["TYPECODE"].ToString();
			mVersion = Convert.ToInt32(_data.Rows[0]["VERSNR"]);
			mIdChecklistType = Convert.ToInt64(_data.Rows[0]["IDCHECKLISTTYPE"]);
			mIdChecklistStateType = Convert.ToInt64(_data.Rows[0]["IDCHECKLISTSTATETYPE"]);
			// Any LOCKED value other than "Y", including null, reads as unlocked.
			mIsLocked = _data.Rows[0]["LOCKED"].ToString() == "Y";
			// ToLong and ToDate turn DBNull into null by catching the conversion exception; the
			// non-nullable fields above use Convert directly and throw if the column is null.
			mIdPartner = ToLong(_data.Rows[0]["IDPARTNER"]);
			mLimitUID = ToLong(_data.Rows[0]["LIMITUID"]);
			mIdFolderMS = ToLong(_data.Rows[0]["IDFOLDERMS"]);
			// User data
			mIdUserCreatedBy = Convert.ToInt64(_data.Rows[0]["IDUSERCREATEDBY"]);
			// The SQL builds names as surname, a space, then first name. For the optional users,
			// DECODE returns NULL when no user row joined, so their names become "" instead of a
			// lone space.
			mUserCreatedBy = _data.Rows[0]["USERCREATEDBY"].ToString();
			mCreatedAt = Convert.ToDateTime(_data.Rows[0]["CREATEDAT"]);
			mIdUserApprovedBy = ToLong(_data.Rows[0]["IDUSERAPPROVEDBY"]);
			mUserApprovedBy = _data.Rows[0]["USERAPPROVEDBY"].ToString();
			mApprovedAt = ToDate(_data.Rows[0]["APPROVEDAT"]);
			mIdUserAuthorizedBy = ToLong(_data.Rows[0]["IDUSERAUTHORIZEDBY"]);
			mUserAuthorizedBy = _data.Rows[0]["USERAUTHORIZEDBY"].ToString();
			mAuthorizedAt = ToDate(_data.Rows[0]["AUTHORIZEDAT"]);
			mIdUserEditedBy = ToLong(_data.Rows[0]["IDUSERLASTLYEDITEDBY"]);
			mUserEditedBy = _data.Rows[0]["USERLASTLYEDITEDBY"].ToString();
			mEditedAt = ToDate(_data.Rows[0]["LASTLYEDITEDAT"]);

			#region Condition types

			// Only mappings whose VALIDFROM–VALIDTO range contains SYSDATE count. The inner join
			// to RM_LISTGROUP drops a type whose result list group has no row.
			_SQL = @"SELECT CT.*, CCH.IDRESULTLISTGROUP, LG.CODE LISTCODE
								FROM CL_CONDTYPETOCHECKTYPE CCH
								JOIN CL_CONDITIONTYPE CT ON CT.IDCONDITIONTYPE = CCH.IDCONDITIONTYPE
								JOIN RM_LISTGROUP LG ON LG.IDLISTGROUP = CCH.IDRESULTLISTGROUP
								WHERE CCH.IDCHECKLISTTYPE = @IDT AND SYSDATE BETWEEN CCH.VALIDFROM AND CCH.VALIDTO
								ORDER BY CT.ORDERNUM";

			_PARAMS = new ParameterCollection(mDB);
			_PARAMS.AddLong("IDT", mIdChecklistType);
			_data = new DataTable();
			mDB.FillDataTable(_data, _SQL, _PARAMS);

			mConditionTypes = new List<ConditionType>();
			// Each row becomes one ConditionType that carries its default result list group id and
			// code.
			foreach (DataRow rowCond in _data.Rows) {
				ConditionType type = new ConditionType();
				type.Code = rowCond["CODE"].ToString();
				type.Name = rowCond["NAME"].ToString();
				type.DefaultResultsCode = rowCond["LISTCODE"].ToString();
				type.IdConditionType = Convert.ToInt64(rowCond["IDCONDITIONTYPE"]);
				type.IdDefaultResults = Convert.ToInt64(rowCond["IDRESULTLISTGROUP"]);

				mConditionTypes.Add(type);
			}
			#endregion

			#region Load Conditions
			mConditions = new List<clChecklistCondition>();

			// The result list group comes from the condition's template when it has one; NVL falls
			// back to the group mapped for the condition type. The join to CL_CONDTYPETOCHECKTYPE
			// filtered on this checklist type and today's date means conditions whose type is not
			// currently mapped are not loaded at all.
			_SQL = @"SELECT C.*, CT.CODE TYPECODE, NVL(TEMP.IDRESULTLISTGROUP, CCH.IDRESULTLISTGROUP) IDRESULTLISTGROUP,
								A.SURNAME || ' ' || A.FIRSTNAME USERCREATEDBY,
								FU.SURNAME || ' ' || FU.FIRSTNAME FIRSTCHECKUSER,
								SU.SURNAME || ' ' || SU.FIRSTNAME SECONDCHECKUSER,
								FR.NAME FIRSTCHECKRESULT, SR.NAME SECONDCHECKRESULT
								FROM CL_CONDITION C
								JOIN CL_CONDITIONTYPE CT ON CT.IDCONDITIONTYPE = C.IDCONDITIONTYPE
								JOIN CL_CONDTYPETOCHECKTYPE CCH ON CT.IDCONDITIONTYPE = CCH.IDCONDITIONTYPE
								JOIN RM_USER A ON A.IDUSER = C.IDUSERCREATEDBY
								LEFT JOIN CL_CONDITIONTEMPLATE TEMP ON TEMP.IDCONDITIONTEMPLATE = C.IDCONDITIONTEMPLATE
								LEFT JOIN RM_USER FU ON FU.IDUSER = C.FIRSTCHECKIDUSER
								LEFT JOIN RM_USER SU ON SU.IDUSER = C.SECONDCHECKIDUSER
								LEFT JOIN RM_LIST FR ON FR.IDLIST = C.FIRSTCHECKIDRESULT
								LEFT JOIN RM_LIST SR ON SR.IDLIST = C.SECONDCHECKIDRESULT
								WHERE C.IDCHECKLIST = @ID AND CCH.IDCHECKLISTTYPE = @IDT AND SYSDATE BETWEEN CCH.VALIDFROM AND CCH.VALIDTO
								ORDER BY CT.ORDERNUM, C.ORDERNUM";

			_PARAMS = new ParameterCollection(mDB);
			_PARAMS.AddLong("ID", mIdChecklist);
			_PARAMS.AddLong("IDT", mIdChecklistType);
			_data = new DataTable();
			mDB.FillDataTable(_data, _SQL, _PARAMS);

			clChecklistCondition condition;
			// _data is reassigned inside this loop for the exception query, but foreach already
			// holds the Rows collection of the condition table, so the iteration still runs over
			// the conditions.
			foreach (DataRow rowCond in _data.Rows) {
				condition = new clChecklistCondition();
				condition.IdCondition = Convert.ToInt64(rowCond["IDCONDITION"]);
				condition.IdConditionTemplate = ToLong(rowCond["IDCONDITIONTEMPLATE"]);
				condition.IdConditionType = Convert.ToInt64(rowCond["IDCONDITIONTYPE"]);
				condition.IdChecklist = mIdChecklist;
				condition.TypeCode = rowCond["TYPECODE"].ToString();
				condition.Text = rowCond["TEXT"].ToString();
				condition.FulfilmentDate = rowCond["FULFILMENTDATE"].ToString();
				condition.EditableText = rowCond["EDITABLETEXT"].ToString() == "Y";
				condition.EditableFullfilmentDate = rowCond["EDITABLEFULLFD"].ToString() == "Y";
				condition.OutOfProcessing = rowCond["OUTOFPROCESSING"].ToString() == "Y";
				condition.CreatedAt = Convert.ToDateTime(rowCond["CREATEDAT"]);
				condition.IdUserCreatedBy = Convert.ToInt64(rowCond["IDUSERCREATEDBY"]);
				condition.UserCreatedBy = rowCond["USERCREATEDBY"].ToString();
				condition.FirstCheckDate = ToDate(rowCond["FIRSTCHECKDATE"]);
				condition.FirstCheckIdResult = ToLong(rowCond["FIRSTCHECKIDRESULT"]);
				condition.FirstCheckIdUser = ToLong(rowCond["FIRSTCHECKIDUSER"]);
				condition.FirstCheckResult = rowCond["FIRSTCHECKRESULT"].ToString();
				condition.FirstCheckUser = rowCond["FIRSTCHECKUSER"].ToString();
				condition.SecondCheckDate = ToDate(rowCond["SECONDCHECKDATE"]);
				condition.SecondCheckIdResult = ToLong(rowCond["SECONDCHECKIDRESULT"]);
				condition.SecondCheckIdUser = ToLong(rowCond["SECONDCHECKIDUSER"]);
				condition.SecondCheckResult = rowCond["SECONDCHECKRESULT"].ToString();
				condition.SecondCheckUser = rowCond["SECONDCHECKUSER"].ToString();
				condition.Ordernum = Convert.ToInt32(rowCond["ORDERNUM"]);
				// The result list is fetched through clList.GetCachedList by group id; conditions
				// that share a group go through the same call.
				condition.ResultList = clList.GetCachedList(mDB, Convert.ToInt64(rowCond["IDRESULTLISTGROUP"]));

				// Exceptions
				_SQL = @"SELECT IDDOCEXCEPTION
								FROM CL_CONDITIONEXCEPTION
								WHERE IDCONDITION = @IDC AND SYSDATE BETWEEN VALIDFROM AND VALIDTO
								ORDER BY IDDOCEXCEPTION";

				// One extra round trip per condition: a checklist with 20 conditions runs 20
				// exception queries after the main one.
				_PARAMS = new ParameterCollection(mDB);
				_PARAMS.AddLong("IDC", condition.IdCondition);
				_data = new DataTable();
				mDB.FillDataTable(_data, _SQL, _PARAMS);

				condition.Exceptions = new List<Int64>();

				// The condition is added before its exception ids are read; the list holds the
				// same object, so the ids added below still show through Conditions.
				mConditions.Add(condition);

				foreach (DataRow rowExc in _data.Rows)
					condition.Exceptions.Add(Convert.ToInt64(rowExc["IDDOCEXCEPTION"]));
			}

			#endregion
		}

		/// <summary>
		/// Gives null for any value Convert.ToInt64 cannot take, DBNull included; a numeric string
		/// such as "42" still converts.
		/// </summary>
		protected Int64? ToLong(Object aLong) {
			try {
				return Convert.ToInt64(aLong);
			} catch (Exception) {
				return null;
			}
		}

		/// <summary>
		/// Same pattern for dates: DBNull and unconvertible values give null instead of throwing.
		/// </summary>
		protected DateTime? ToDate(Object aDate) {
			try {
				return Convert.ToDateTime(aDate);
			} catch (Exception) {
				return null;
			}
		}

		#endregion

		#region Save, Approve, Authorize
		/// <summary>
		/// Writes the note and every condition in one transaction, stamping all of them with the
		/// same client-side timestamp, then reloads. aIdUser and aUser become the last editor on
		/// the header and are passed to each condition.
		/// </summary>
		public void Save(Int64 aIdUser, String aUser) {
			try {
				DateTime _now = DateTime.Now;

				mDB.BeginTransaction();

				// Basic information
				String _SQL = @"UPDATE CL_CHECKLIST SET NOTE = @N, IDUSERLASTLYEDITEDBY = @IDU, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW
											WHERE IDCHECKLIST = @ID";
				ParameterCollection _PARAMS = new ParameterCollection(mDB);
				_PARAMS.AddLong("ID", mIdChecklist);
				_PARAMS.AddString("N", mNote);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);

				// The header update comes first; clChecklistCondition.ConfirmTemporaryConditions
				// and then the per-condition saves run inside the same transaction.
				mDB.ExecuteNonQuery(_SQL, _PARAMS);

				// Set temporary conditions status
				clChecklistCondition.ConfirmTemporaryConditions(mDB, mIdChecklist, aIdUser);

				// Conditions
				foreach (clChecklistCondition condition in mConditions)
					condition.Save(mDB, _now, aIdUser, aUser);

				// Load runs only after commit, so the refreshed fields reflect what was committed.
				mDB.CommitTransaction();
				Load();
			} catch (Exception _E) {
				// The whole save is undone. The rethrown exception keeps the message and carries
				// the original as InnerException.
				mDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Moves the checklist to the CANCELED state by looking up its id by code inside the
		/// UPDATE. Unlike Save it runs without a transaction and uses the database clock (SYSDATE)
		/// for the edit time.
		/// </summary>
		public void Invalidate(Int64 aIdUser, String aUser) {
			String _SQL = @"UPDATE CL_CHECKLIST SET IDCHECKLISTSTATETYPE = (SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'CANCELED'),
											IDUSERLASTLYEDITEDBY = @IDU, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = SYSDATE
											WHERE IDCHECKLIST = @ID";

			ParameterCollection _PARAMS = new ParameterCollection(mDB);
			_PARAMS.AddLong("ID", mIdChecklist);
			_PARAMS.AddLong("IDU", aIdUser);
			_PARAMS.AddString("U", aUser);

			mDB.ExecuteNonQuery(_SQL, _PARAMS);

			Load();
		}

		/// <summary>
		/// Sets the APPROVED state and records the approver with SYSDATE. It does not check the
		/// current state or CanEdit; callers must do that before calling.
		/// </summary>
		public void Approve(Int64 aIdUser, String aUser) {
			String _SQL = @"UPDATE CL_CHECKLIST SET IDCHECKLISTSTATETYPE = (SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'APPROVED'),
											IDUSERAPPROVEDBY = @IDU, APPROVEDBY = @U, APPROVEDAT = SYSDATE
											WHERE IDCHECKLIST = @ID";

			ParameterCollection _PARAMS = new ParameterCollection(mDB);
			_PARAMS.AddLong("ID", mIdChecklist);
			_PARAMS.AddLong("IDU", aIdUser);
			_PARAMS.AddString("U", aUser);

			mDB.ExecuteNonQuery(_SQL, _PARAMS);

			Load();
		}

		/// <summary>
		/// Sets the AUTHORIZED state and records the authorizer; the same pattern as Approve, with
		/// a reload afterwards.
		/// </summary>
		public void Authorize(Int64 aIdUser, String aUser) {
			String _SQL = @"UPDATE CL_CHECKLIST SET IDCHECKLISTSTATETYPE = (SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'AUTHORIZED'),
											IDUSERAUTHORIZEDBY = @IDU, AUTHORIZEDBY = @U, AUTHORIZEDAT = SYSDATE
											WHERE IDCHECKLIST = @ID";

			ParameterCollection _PARAMS = new ParameterCollection(mDB);
			_PARAMS.AddLong("ID", mIdChecklist);
			_PARAMS.AddLong("IDU", aIdUser);
			_PARAMS.AddString("U", aUser);

			mDB.ExecuteNonQuery(_SQL, _PARAMS);

			Load();
		}
		#endregion

		#region Metody
		/// <summary>
		/// Queries the database again instead of returning the cached ConditionTypes. The LEFT JOIN
		/// keeps types whose list group row is missing, with an empty DefaultResultsCode, which
		/// Load's inner join would drop.
		/// </summary>
		public List<ConditionType> GetConditionTypes() {
			String _SQL = @"SELECT C.IDCONDITIONTYPE, C.CODE, C.NAME, CH.IDRESULTLISTGROUP, G.CODE RESULTLISTGROUP
											FROM CL_CONDITIONTYPE C
											JOIN CL_CONDTYPETOCHECKTYPE CH ON CH.IDCONDITIONTYPE = C.IDCONDITIONTYPE
											LEFT JOIN RM_LISTGROUP G ON G.IDLISTGROUP = CH.IDRESULTLISTGROUP
											WHERE CH.IDCHECKLISTTYPE = @IDCHL AND SYSDATE BETWEEN CH.VALIDFROM AND CH.VALIDTO
											ORDER BY C.ORDERNUM";
			ParameterCollection _PARAMS = new ParameterCollection(mDB);
			_PARAMS.AddLong("IDCHL", this.IdChecklistType);

			DataTable _data = new DataTable();
			mDB.FillDataTable(_data, _SQL, _PARAMS);

			List<ConditionType> result = new List<ConditionType>();
			foreach (DataRow row in _data.Rows) {
				ConditionType type = new ConditionType();
				type.IdConditionType = Convert.ToInt64(row["IDCONDITIONTYPE"]);
				type.Code = row["CODE"].ToString();
				type.Name = row["NAME"].ToString();
				// Read from the mapping table itself, so it is non-null whenever the mapping row
				// has a group id; a null there makes Convert.ToInt64 throw.
				type.IdDefaultResults = Convert.ToInt64(row["IDRESULTLISTGROUP"]);
				type.DefaultResultsCode = row["RESULTLISTGROUP"].ToString();
				result.Add(type);
			}
			return result;
		}

		/// <summary>
		/// Filters the conditions already in memory with an ordinal, case-sensitive match on the
		/// type code; no database call. An unknown code gives an empty list.
		/// </summary>
		public List<clChecklistCondition> GetConditions(String aConditionTypeCode) {
			return mConditions.Where(t => t.TypeCode.Equals(aConditionTypeCode)).ToList();
		}

		/// <summary>
		/// Decides edit rights from the loaded TypeCode and StateCode only, so a stale instance can
		/// answer from old state; call Load first if the row may have changed.
		/// </summary>
		public Boolean CanEdit(Int64 aIdUser) {
			switch (this.TypeCode) {
				case "LIMIT": {
						switch (this.StateCode) {
							case "INPROCESS": // Rozpracován, mohou editovat jen the ESS_CORP_AM/_LC a jeho SS ES
								// For LIMIT in process, both tests must pass: the user is in one
								// of the two ESS_CORP_AM groups, and is either the creator or in
								// the creator's team according to clUser.IsUsersInSameTeam.
								return (clUser.IsUserInGroup(mDB, aIdUser, UG_ACC) || clUser.IsUserInGroup(mDB, aIdUser, UG_ACC_LC)) &&
												(aIdUser == this.IdUserCreatedBy || clUser.IsUsersInSameTeam(mDB, aIdUser, this.IdUserCreatedBy));
							case "APPROVED": // Ověřen, mohou editovat jen the CCT
								return clUser.IsUserInGroup(mDB, aIdUser, UG_CCT);
							default: // Neplatný, nikdo
								return false;
						}
					}
				case "DRAWDOWN": { // Jen CCT
						switch (this.StateCode) {
							case "INPROCESS":
								return clUser.IsUserInGroup(mDB, aIdUser, UG_CCT);
							default: // Neplatný, nikdo
								return false;
						}
					}
			}

			// Neznámý typ, nikdo
			return false;
		}

		/// <summary>
		/// Codes paired with Czech display names for a state filter. Only two states are offered,
		/// so cancelled and authorized checklists cannot be picked from it.
		/// </summary>
		public static List<KeyValuePair<String, String>> GetStatesForList() {
			List<KeyValuePair<String, String>> result = new List<KeyValuePair<string, string>>();
			result.Add(new KeyValuePair<string, string>("INPROCESS", "Rozpracován"));
			result.Add(new KeyValuePair<string, string>("APPROVED", "Ověřen"));
			return result;
		}
		#endregion

		#region Static methods

		/// <summary>
		/// Lists unlocked LIMIT checklists in one state that were created by the user or, with
		/// aForTeam, by anyone in the user's team.
		/// </summary>
		public static List<ChecklistInfo> GetChecklistsForUser(DBLib aDB, Int64 aIdUser, bool aForTeam, String aStateCode) {
			// The team ids are joined into a comma list that goes straight into the IN clause.
			// Example: team users 5, 8 and 13 give "5,8,13"; without aForTeam only the user's own
			// id is used.
			String _IdUsers = aForTeam ? String.Join(",", clUser.GetAllUsersInSameTeamWithUser(aDB, aIdUser).ConvertAll<String>(t => t.ToString()).ToArray()) : aIdUser.ToString();

			// The partner name is the NAME column for partner types 1 and 3, surname plus first
			// name for type 2, and otherwise the same rule applied to idpartnertype2, else ''. The
			// inner joins on partner, folder and limit property drop checklists without them. The
			// limit property is the row with the highest IDDOCUMENTITEM for the limit.
			String _SQL = @"SELECT CH.*, ST.NAME STATENAME, 
											decode(p.idpartnertype, 1, p.name,3, p.name, 2, p.surname || ' ' || p.firstname1, decode(p.idpartnertype2, 1, p.name,3, p.name, 2, p.surname || ' ' || p.firstname1, '')) PARTNER,
											A.SURNAME || ' ' || A.FIRSTNAME USERCREATEDBY, F.NAME FOLDER, CP.LIMITNAME,
											DECODE(ED.IDUSER, NULL, NULL, ED.SURNAME || ' ' || ED.FIRSTNAME) USERLASTLYEDITEDBY
											FROM CL_CHECKLIST CH
											JOIN CL_CHECKLISTTYPE CHT ON CHT.IDCHECKLISTTYPE = CH.IDCHECKLISTTYPE
											JOIN CL_CHECKLISTSTATETYPE ST ON ST.IDCHECKLISTSTATETYPE = CH.IDCHECKLISTSTATETYPE
											JOIN RM_USER A ON A.IDUSER = CH.IDUSERCREATEDBY
											JOIN RM_PARTNER P ON P.IDPARTNER = CH.IDPARTNER
											JOIN RM_FOLDER F ON F.IDFOLDER = CH.IDFOLDERMS
											JOIN ID_CORPLIMITPROPERTY CP ON (CP.LIMIT_UID = CH.LIMITUID AND CP.IDDOCUMENTITEM = (SELECT MAX(CC.IDDOCUMENTITEM) FROM ID_CORPLIMITPROPERTY CC WHERE CC.LIMIT_UID = CH.LIMITUID))
											LEFT JOIN RM_USER ED ON ED.IDUSER = CH.IDUSERLASTLYEDITEDBY
											WHERE CH.IDUSERCREATEDBY IN (" + _IdUsers + ") AND ST.CODE = @STATE AND CHT.CODE = 'LIMIT' AND CH.LOCKED = 'N'";

			ParameterCollection _PARAMS = new ParameterCollection(aDB);
			_PARAMS.AddString("STATE", aStateCode);

			DataTable _data = new DataTable();
			aDB.FillDataTable(_data, _SQL, _PARAMS);

			List<ChecklistInfo> result = new List<ChecklistInfo>();
			ChecklistInfo chl;
			// Dates are copied as strings through DataRow ToString, so their format follows the
			// current culture.
			foreach (DataRow rowChl in _data.Rows) {
				chl = new ChecklistInfo();
				chl.IdChecklist = Convert.ToInt64(rowChl["IDCHECKLIST"]);
				chl.Code = rowChl["CODE"].ToString();
				chl.State = rowChl["STATENAME"].ToString();
				chl.Partner = rowChl["PARTNER"].ToString();
				chl.FolderMS = rowChl["FOLDER"].ToString();
				chl.Limit = rowChl["LIMITNAME"].ToString();
				chl.Author = rowChl["USERCREATEDBY"].ToString();
				chl.CreatedAt = rowChl["CREATEDAT"].ToString();
				chl.LastlyEdited = rowChl["USERLASTLYEDITEDBY"].ToString();
				chl.LastlyEditedAt = rowChl["LASTLYEDITEDAT"].ToString();
				result.Add(chl);
			}

			return result;
		}

		/// <summary>
		/// Creates version 1 of a LIMIT checklist in the INPROCESS state inside one transaction and
		/// returns its new id. Conditions come from three sources in order: active templates,
		/// classification groups of the limit's last approved document item (type EXTERNALY), and
		/// qualifying statements from the limit's document check (type INTERNALY).
		/// </summary>
		public static Int64 GenerateLimitChecklist(DBLib aDB, DBLib aWfDB, Int64 aIdFolderMS, Int64 aIdPartner, Int64 aIdLimitESS, Int64 aIdUser, String aUser) {
			DateTime _now;
			String _SQL;
			Int64 _idChl;
			ParameterCollection _PARAMS;

			try {
				_now = DateTime.Now;
				aDB.BeginTransaction();

				// The id is drawn from the sequence first because the condition inserts below need
				// it as their IDCHECKLIST.
				_SQL = "SELECT CL_CHECKLIST_SEQ.NEXTVAL FROM DUAL";
				_idChl = aDB.GetLongResult(_SQL);

				_SQL = @"INSERT INTO CL_CHECKLIST (IDCHECKLIST, CODE, NAME, VERSNR, IDCHECKLISTTYPE, IDCHECKLISTSTATETYPE, LOCKED, IDPARTNER, LIMITUID, IDFOLDERMS, 
																								IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
											VALUES (@ID, @C, (SELECT NAME FROM CL_CHECKLISTTYPE WHERE CODE = 'LIMIT'), 1, 
															(SELECT IDCHECKLISTTYPE FROM CL_CHECKLISTTYPE WHERE CODE = 'LIMIT'), 
															(SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'INPROCESS'), 'N', @IDP, @IDL, @IDF, @IDU, @U, @NOW)";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				// GenNewChecklistCode runs inside the open transaction.
				_PARAMS.AddString("C", GenNewChecklistCode(aDB));
				_PARAMS.AddLong("IDP", aIdPartner);
				_PARAMS.AddLong("IDL", aIdLimitESS);
				_PARAMS.AddLong("IDF", aIdFolderMS);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				// From standard sheets
				_SQL = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, IDCONDITIONTEMPLATE, ORDERNUM, TEXT, EDITABLETEXT, EDITABLEFULLFD, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
									SELECT CL_CONDITION_SEQ.NEXTVAL, IDCONDITIONTYPE, @ID, IDCONDITIONTEMPLATE, ORDERNUM, TEXT, 'N', 'N', @IDU, @U, @NOW
										FROM CL_CONDITIONTEMPLATE
									WHERE IDCHECKLISTTYPE = (SELECT IDCHECKLISTTYPE FROM CL_CHECKLISTTYPE WHERE CODE = 'LIMIT') AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";

				// Template copies keep their template id, ORDERNUM and text, and are stored with
				// text and fulfilment date not editable.
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				// Get ID of last approval
				_SQL = @"SELECT MAX(CC.IDDOCUMENTITEM) 
									FROM ID_CORPLIMITPROPERTY CC 
									JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENTITEM = CC.IDDOCUMENTITEM
									JOIN ID_APPROVEDDOCUMENT APD ON APD.IDDOCUMENT = DI.IDDOCUMENT
									WHERE CC.LIMIT_UID = @LUID";

				// Takes the highest document item of the limit whose document has a row in
				// ID_APPROVEDDOCUMENT; the classification below is read from that item only.
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("LUID", aIdLimitESS);
				Int64 _idDocItem = aDB.GetLongResult(_SQL, _PARAMS);

				// Get IDCONDITIONTYPE of external conditions
				_SQL = "SELECT IDCONDITIONTYPE FROM CL_CONDITIONTYPE WHERE CODE = 'EXTERNALY'";
				// Looked up by code; the same id is used for every classification condition
				// inserted below.
				Int64 _idCondProp = aDB.GetLongResult(_SQL);

				// From classification
				_SQL = @"SELECT IDCORPLIMITATTRGROUP, GROUPNAMECZ FROM (
									SELECT DISTINCT G.IDCORPLIMITATTRGROUP, GT.GROUPNAMECZ, G.CREATEDAT, 1 LEV
									FROM ID_CORPLIMITATTRGROUP G 
									JOIN ID_LIMATTRGROUPTYPE GT ON GT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE
									JOIN RM_LIST SG ON SG.IDLIST = GT.IDSUPERGROUP
									JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
									JOIN ID_CORPLIMITPARTNERREL PR ON PR.IDPARTNER = REL.IDPARTNER AND PR.IDDOCUMENTITEM = G.IDDOCUMENTITEM
									WHERE G.IDDOCUMENTITEM = @IDDI AND SG.CODE = 'C_TC_1'
									AND SYSDATE BETWEEN G.VALIDFROM AND G.VALIDTO AND SYSDATE BETWEEN REL.VALIDFROM AND REL.VALIDTO AND SYSDATE BETWEEN PR.VALIDFROM AND PR.VALIDTO
									UNION
									SELECT DISTINCT G.IDCORPLIMITATTRGROUP, GT.GROUPNAMECZ, G.CREATEDAT, 2 LEV
									FROM ID_CORPLIMITATTRGROUP G 
									JOIN ID_LIMATTRGROUPTYPE GT ON GT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE
									JOIN RM_LIST SG ON SG.IDLIST = GT.IDSUPERGROUP
									JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
									JOIN ID_CORPLIMITPARTNERREL PR ON PR.IDPARTNER = REL.IDPARTNER AND PR.IDDOCUMENTITEM = REL.IDDOCUMENTITEM
									WHERE REL.IDDOCUMENTITEM = @IDDI AND SG.CODE = 'C_TC_OT1' AND GT.CODE IN ('C_TC_OT101','C_TC_OT102','C_TC_OT106','C_TC_OT109','C_TC_OT112','C_TC_OT111')
									AND SYSDATE BETWEEN G.VALIDFROM AND G.VALIDTO AND SYSDATE BETWEEN REL.VALIDFROM AND REL.VALIDTO AND SYSDATE BETWEEN PR.VALIDFROM AND PR.VALIDTO
									) ORDER BY LEV, CREATEDAT DESC";

				// The UNION tags rows LEV 1 (supergroup C_TC_1) and LEV 2 (supergroup C_TC_OT1
				// with the listed group type codes). Sorting by LEV then CREATEDAT DESC puts level
				// 1 groups first, newest first, which fixes the order numbers given below.
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDDI", _idDocItem);
				DataTable _dataCls = new DataTable();
				aDB.FillDataTable(_dataCls, _SQL, _PARAMS);

				// Get atributes for each used classificaton
				String _SQL1 = @"SELECT AT.NAMECZ, A.VALUE, AT.CL_FD
										FROM ID_LIMATTRIBUTETYPE AT
										JOIN ID_CORPLIMITATTRGROUP G ON (AT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE)
										JOIN ID_CORPLIMITATTRIBUTE A ON (A.IDLIMATTRIBUTETYPE = AT.IDLIMATTRIBUTETYPE 
																																		AND A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP AND SYSDATE BETWEEN A.VALIDFROM AND A.VALIDTO)
										WHERE G.IDCORPLIMITATTRGROUP = @IDG AND SYSDATE BETWEEN AT.VALIDFROM AND AT.VALIDTO
										ORDER BY AT.ORDERNUM";

				String _SQLn = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
													VALUES (CL_CONDITION_SEQ.NEXTVAL, @IDCT, @ID, @ORD, @T, @FD, 'N', @EFD, @IDU, @U, @NOW)";
				// Order numbers start at 1 for classification conditions; template conditions keep
				// their own numbers, and Load sorts by condition type first, so each type's
				// numbers stand apart.
				Int64 ord = 1;

				foreach (DataRow rowCls in _dataCls.Rows) {
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDG", rowCls["IDCORPLIMITATTRGROUP"]);
					DataTable _dataAttr = new DataTable();
					aDB.FillDataTable(_dataAttr, _SQL1, _PARAMS);

					// Each group yields one condition whose text starts with the group name
					// followed by ": ".
					StringBuilder sb = new StringBuilder(rowCls["GROUPNAMECZ"].ToString() + ": ");
					StringBuilder sbFd = new StringBuilder();
					// Attributes flagged CL_FD = 'Y' feed the fulfilment date text, each value
					// followed by a space; all others become "name = value" lines. Example:
					// attributes A = 1 and B = 2 plus a flagged value 30 give text "G: A = 1\nB =
					// 2\n" and fulfilment date "30 ".
					foreach (DataRow rowAttr in _dataAttr.Rows) {
						if (rowAttr["CL_FD"].ToString() == "Y") {
							sbFd.AppendFormat("{0} ", rowAttr["VALUE"]);
						} else {
							sb.AppendFormat("{0} = {1}\n", rowAttr["NAMECZ"], rowAttr["VALUE"]);
						}
					}

					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDCT", _idCondProp);
					_PARAMS.AddLong("ORD", ord++);
					_PARAMS.AddString("T", CutString(sb.ToString(), 1000));
					_PARAMS.AddString("FD", CutString(sbFd.ToString(), 1000));
					// The fulfilment date stays editable ("Y") only when no flagged attribute
					// supplied one; otherwise it is fixed to the derived value.
					_PARAMS.AddString("EFD", sbFd.Length > 0 ? "N" : "Y");
					_PARAMS.AddLong("ID", _idChl);
					_PARAMS.AddLong("IDU", aIdUser);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQLn, _PARAMS);
				}

				// From last Dokument check
				_SQL = @"SELECT D.IDDOCUMENT
									FROM RM_DOCUMENT D
									JOIN RM_DOCUMENTSTATETYPE DS ON DS.IDDOCUMENTSTATETYPE = D.IDDOCUMENTSTATETYPE
									JOIN RM_DOCUMENTTYPE DT ON DT.IDDOCUMENTTYPE = D.IDDOCUMENTTYPE
									JOIN RM_DOCINFOLDER DF ON DF.IDDOCUMENT = D.IDDOCUMENT
									JOIN (SELECT DISTINCT DIF.IDFOLDER
											FROM RM_DOCINFOLDER DIF
											JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENT = DIF.IDDOCUMENT
											JOIN ID_CORPLIMITPROPERTY CP ON CP.IDDOCUMENTITEM = DI.IDDOCUMENTITEM
											WHERE CP.LIMIT_UID = @LUID) F ON F.IDFOLDER = DF.IDFOLDER
									WHERE DS.CODE <> 'CANCELED' AND DT.CODE = 'C_STAP/001' AND SYSDATE BETWEEN DF.VALIDFROM AND DF.VALIDTO";
				// Finds a non-cancelled document of type C_STAP/001 filed, as of today, in any
				// folder that also holds a document item of this limit. GetLongResult yields the
				// single value the internal statements are read from.
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("LUID", aIdLimitESS);
				Int64 _idDocItem2 = aDB.GetLongResult(_SQL, _PARAMS);

				// Get IDCONDITIONTYPE of internal conditions
				_SQL = "SELECT IDCONDITIONTYPE FROM CL_CONDITIONTYPE WHERE CODE = 'INTERNALY'";
				// Id of the INTERNALY condition type, used for every statement condition below.
				Int64 _idCondConc = aDB.GetLongResult(_SQL);

				_SQL = @"SELECT DIX.STATEMENT, DIX.IDSTEPCREATEDAT
									FROM RM_DOCUMENTITEM DI
									JOIN RM_DOCUMENTITEMEX DIX ON (DIX.IDDOCUMENTITEM = DI.IDDOCUMENTITEM)
									JOIN RM_DOCUMENT D ON (DI.IDDOCUMENT = D.IDDOCUMENT)
									JOIN RM_DOCUMENTTYPE DT ON (DT.IDDOCUMENTTYPE = D.IDDOCUMENTTYPE)
									JOIN RM_DOCUMENTITEMSTATETYPE DIST ON (DIST.IDDOCUMENTITEMSTATETYPE = DI.IDDOCUMENTITEMSTATETYPE)
									WHERE DI.IDDOCUMENT = @IDDOC AND DIST.CODE <> 'CANCELED' AND DIX.AGREE IN ('Y', 'C') ORDER BY DI.CREATED";
				// Statement rows with AGREE 'Y' or 'C' on non-cancelled items, oldest item first,
				// so internal conditions are numbered in creation order.
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDDOC", _idDocItem2);
				_dataCls = new DataTable();
				aDB.FillDataTable(_dataCls, _SQL, _PARAMS);

				_SQL1 = @"SELECT COUNT(1)
													FROM STEPTEMPLATE T 
													JOIN STEP S ON S.IDSTEPTEMPLATE = T.IDSTEPTEMPLATE
													WHERE S.IDSTEP = @ID AND SYSDATE BETWEEN T.VALIDFROM AND T.VALIDTO
													AND T.CODE IN ('ST/001/04','ST/001/02/01','ST/001/03/01','ST/001/04/01','ST/001/05/01','ST/001/06/01','ST/001/07/01','ST/001/07/02','ST/001/08/01','ST/001/08/02')";

				// Numbering restarts at 1 for the internal conditions, which are a separate
				// condition type.
				ord = 1;
				foreach (DataRow rowSt in _dataCls.Rows) {
					// DBNull.ToString() is "", so the first test already excludes null step ids;
					// rows without a step produce no condition.
					if (!String.IsNullOrEmpty(rowSt["IDSTEPCREATEDAT"].ToString()) && rowSt["IDSTEPCREATEDAT"] != DBNull.Value) {
						_PARAMS = new ParameterCollection(aDB);
						_PARAMS.AddLong("ID", rowSt["IDSTEPCREATEDAT"]);
						// The step is checked in the workflow database aWfDB: only a step whose
						// template is valid today and has one of the listed codes turns its
						// statement into a condition.
						if (aWfDB.GetLongResult(_SQL1, _PARAMS) > 0) {
							_PARAMS = new ParameterCollection(aDB);
							_PARAMS.AddLong("IDCT", _idCondConc);
							_PARAMS.AddLong("ORD", ord++);
							_PARAMS.AddString("T", CutString(rowSt["STATEMENT"].ToString(), 1000));
							_PARAMS.AddString("FD", String.Empty);
							_PARAMS.AddString("EFD", "Y");
							_PARAMS.AddLong("ID", _idChl);
							_PARAMS.AddLong("IDU", aIdUser);
							_PARAMS.AddString("U", aUser);
							_PARAMS.AddDateTime("NOW", _now);
							aDB.ExecuteNonQuery(_SQLn, _PARAMS);
						}
					}
				}
				
				// One commit for the header and all condition inserts; any exception above reaches
				// the catch, which rolls back so no partial checklist remains.
				aDB.CommitTransaction();
				return _idChl;
			} catch (Exception _E) {
				aDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Creates version 1 of a DRAWDOWN checklist with no folder and no template conditions. Its
		/// only conditions come from classification groups under supergroup C_TC_4, all as
		/// EXTERNALY conditions.
		/// </summary>
		public static Int64 GenerateDrawdownChecklist(DBLib aDB, DBLib aWfDB, Int64 aIdLimitESS, Int64 aIdPartner, Int64 aIdUser, String aUser) {
			DateTime _now;
			String _SQL;
			Int64 _idChl;
			ParameterCollection _PARAMS;

			try {
				_now = DateTime.Now;
				aDB.BeginTransaction();

				_SQL = "SELECT CL_CHECKLIST_SEQ.NEXTVAL FROM DUAL";
				_idChl = aDB.GetLongResult(_SQL);

				_SQL = @"INSERT INTO CL_CHECKLIST (IDCHECKLIST, CODE, NAME, VERSNR, IDCHECKLISTTYPE, IDCHECKLISTSTATETYPE, LOCKED, LIMITUID, IDPARTNER, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
											VALUES (@ID, @C, (SELECT NAME FROM CL_CHECKLISTTYPE WHERE CODE = 'DRAWDOWN'), 1, 
															(SELECT IDCHECKLISTTYPE FROM CL_CHECKLISTTYPE WHERE CODE = 'DRAWDOWN'), 
															(SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'INPROCESS'), 'N', @IDL, @IDP, @IDU, @U, @NOW)";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				_PARAMS.AddString("C", GenNewChecklistCode(aDB));
				_PARAMS.AddLong("IDL", aIdLimitESS);
				_PARAMS.AddLong("IDP", aIdPartner);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				// Unlike the LIMIT builder, this takes the highest document item of the limit
				// without requiring it to be approved.
				_SQL = "SELECT MAX(CC.IDDOCUMENTITEM) FROM ID_CORPLIMITPROPERTY CC WHERE CC.LIMIT_UID = @LUID";
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("LUID", aIdLimitESS);
				Int64 _idDocItem = aDB.GetLongResult(_SQL, _PARAMS);

				_SQL = "SELECT IDCONDITIONTYPE FROM CL_CONDITIONTYPE WHERE CODE = 'EXTERNALY'";
				Int64 _idCondProp = aDB.GetLongResult(_SQL);
				// Single level of groups, newest first, so the first condition (order 1) is the
				// most recently created group.
				_SQL = @"SELECT IDCORPLIMITATTRGROUP, GROUPNAMECZ FROM (
									SELECT DISTINCT G.IDCORPLIMITATTRGROUP, GT.GROUPNAMECZ, G.CREATEDAT
									FROM ID_CORPLIMITATTRGROUP G 
									JOIN ID_LIMATTRGROUPTYPE GT ON GT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE
									JOIN RM_LIST SG ON SG.IDLIST = GT.IDSUPERGROUP
									JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
									JOIN ID_CORPLIMITPARTNERREL PR ON PR.IDPARTNER = REL.IDPARTNER AND PR.IDDOCUMENTITEM = G.IDDOCUMENTITEM
									WHERE G.IDDOCUMENTITEM = @IDDI AND SG.CODE = 'C_TC_4'
									AND SYSDATE BETWEEN G.VALIDFROM AND G.VALIDTO AND SYSDATE BETWEEN REL.VALIDFROM AND REL.VALIDTO AND SYSDATE BETWEEN PR.VALIDFROM AND PR.VALIDTO
									) ORDER BY CREATEDAT DESC";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDDI", _idDocItem);
				DataTable _dataCls = new DataTable();
				aDB.FillDataTable(_dataCls, _SQL, _PARAMS);

				String _SQL1 = @"SELECT AT.NAMECZ, A.VALUE
										FROM ID_LIMATTRIBUTETYPE AT
										JOIN ID_CORPLIMITATTRGROUP G ON (AT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE)
										JOIN ID_CORPLIMITATTRIBUTE A ON (A.IDLIMATTRIBUTETYPE = AT.IDLIMATTRIBUTETYPE 
																																		AND A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP AND SYSDATE BETWEEN A.VALIDFROM AND A.VALIDTO)
										WHERE G.IDCORPLIMITATTRGROUP = @IDG AND SYSDATE BETWEEN AT.VALIDFROM AND AT.VALIDTO
										ORDER BY AT.ORDERNUM";

				// No fulfilment date column; both text and fulfilment date are stored as not
				// editable.
				String _SQLn = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, EDITABLETEXT, EDITABLEFULLFD, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
													VALUES (CL_CONDITION_SEQ.NEXTVAL, @IDCT, @ID, @ORD, @T, 'N', 'N', @IDU, @U, @NOW)";
				Int64 ord = 1;

				foreach (DataRow rowCls in _dataCls.Rows) {
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDG", rowCls["IDCORPLIMITATTRGROUP"]);
					DataTable _dataAttr = new DataTable();
					aDB.FillDataTable(_dataAttr, _SQL1, _PARAMS);

					StringBuilder sb = new StringBuilder(rowCls["GROUPNAMECZ"].ToString() + ": ");

					// Every attribute goes into the text as "name = value" lines; there is no
					// split into a fulfilment date here.
					foreach (DataRow rowAttr in _dataAttr.Rows) {
						sb.AppendFormat("{0} = {1}\n", rowAttr["NAMECZ"], rowAttr["VALUE"]);
					}

					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDCT", _idCondProp);
					_PARAMS.AddLong("ORD", ord++);
					_PARAMS.AddString("T", CutString(sb.ToString(), 1000));
					_PARAMS.AddLong("ID", _idChl);
					_PARAMS.AddLong("IDU", aIdUser);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQLn, _PARAMS);
				}

				// The transaction covers header and conditions together, and the id is returned
				// only after commit.
				aDB.CommitTransaction();
				return _idChl;
			} catch (Exception _E) {
				aDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Returns the newest checklist of a folder by CREATEDAT, or -1 with empty strings and
		/// false when the folder has none. aShowNewVersion is true whenever that newest checklist
		/// is in any state but INPROCESS.
		/// </summary>
		public static Int64 GetFolderIdChecklist(DBLib aDB, Int64 aIdFolderMS, out String aCode, out String aState, out Boolean aShowNewVersion) {
			String _SQL = @"SELECT CH.IDCHECKLIST, CH.CODE, S.NAME, S.CODE STATECODE
											FROM CL_CHECKLIST CH JOIN CL_CHECKLISTSTATETYPE S ON S.IDCHECKLISTSTATETYPE = CH.IDCHECKLISTSTATETYPE
											WHERE CH.IDFOLDERMS = @IDF
											ORDER BY CH.CREATEDAT DESC";
			ParameterCollection _PARAMS = new ParameterCollection(aDB);
			_PARAMS.AddLong("IDF", aIdFolderMS);

			DataTable _data = new DataTable();
			aDB.FillDataTable(_data, _SQL, _PARAMS);

			if (_data.Rows.Count > 0) {
				aCode = _data.Rows[0]["CODE"].ToString();
				aState = _data.Rows[0]["NAME"].ToString();
				aShowNewVersion = _data.Rows[0]["STATECODE"].ToString() != "INPROCESS";
				return Convert.ToInt64(_data.Rows[0]["IDCHECKLIST"]);
			} else {
				aCode = String.Empty;
				aState = String.Empty;
				aShowNewVersion = false;
				// -1 marks "no checklist"; callers test the return value, not the out strings.
				return -1;
			}
		}

		/// <summary>
		/// Same lookup by limit uid, restricted to checklist type id 1. Here aShowNewVersion is
		/// true only when the newest checklist is AUTHORIZED.
		/// </summary>
		public static Int64 GetLimitIdChecklist(DBLib aDB, Int64 aIdLimitEss, out String aCode, out String aState, out Boolean aShowNewVersion) {
			String _SQL = @"SELECT CH.IDCHECKLIST, CH.CODE, S.NAME, S.CODE STATECODE
											FROM CL_CHECKLIST CH JOIN CL_CHECKLISTSTATETYPE S ON S.IDCHECKLISTSTATETYPE = CH.IDCHECKLISTSTATETYPE
											WHERE CH.LIMITUID = @IDL AND CH.IDCHECKLISTTYPE = 1
											ORDER BY CH.CREATEDAT DESC";
			ParameterCollection _PARAMS = new ParameterCollection(aDB);
			_PARAMS.AddLong("IDL", aIdLimitEss);

			DataTable _data = new DataTable();
			aDB.FillDataTable(_data, _SQL, _PARAMS);

			if (_data.Rows.Count > 0) {
				aCode = _data.Rows[0]["CODE"].ToString();
				aState = _data.Rows[0]["NAME"].ToString();
				aShowNewVersion = _data.Rows[0]["STATECODE"].ToString() == "AUTHORIZED";
				return Convert.ToInt64(_data.Rows[0]["IDCHECKLIST"]);
			} else {
				aCode = String.Empty;
				aState = String.Empty;
				aShowNewVersion = false;
				return -1;
			}
		}

		/// <summary>
		/// Builds the next LIMIT version back in the INPROCESS state and locks the old row.
		/// Conditions are rebuilt from current data, and any rebuilt condition that matches an old
		/// one by text and type takes over its check results, fulfilment date and exceptions.
		/// Manually added conditions are then copied over.
		/// </summary>
		public static Int64 CreateChecklistLimitNewVersionAM(DBLib aDB, DBLib aWfDB, Int64 aIdChecklist, Int64 aIdUser, String aUser) {
			DateTime _now;
			clChecklist _olbChl;
			String _SQL;
			Int64 _idChl;
			ParameterCollection _PARAMS;

			try {
				_now = DateTime.Now;
				aDB.BeginTransaction();

				// The old checklist is loaded on the same connection after the transaction starts;
				// its Conditions list, which holds only types still mapped to the checklist type,
				// drives all matching below.
				_olbChl = new clChecklist(aDB, aIdChecklist);

				_SQL = "SELECT CL_CHECKLIST_SEQ.NEXTVAL FROM DUAL";
				_idChl = aDB.GetLongResult(_SQL);

				// Copies code, name, partner, limit, folder and note from the old row. VERSNR + 1
				// sets the version: copying version 3 gives 4.
				_SQL = @"INSERT INTO CL_CHECKLIST (IDCHECKLIST, CODE, NAME, VERSNR, IDCHECKLISTTYPE, IDCHECKLISTSTATETYPE, LOCKED, IDPARTNER, LIMITUID, IDFOLDERMS, NOTE,
																								IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
									SELECT @ID, CODE, NAME, VERSNR + 1, IDCHECKLISTTYPE,
													(SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'INPROCESS'), 'N', IDPARTNER, LIMITUID, IDFOLDERMS, NOTE, @IDU, @U, @NOW
									FROM CL_CHECKLIST WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				// Locking the old row keeps it out of GetChecklistsForUser, which lists only
				// LOCKED = 'N'.
				_SQL = @"UPDATE CL_CHECKLIST SET LOCKED = 'Y', IDUSERLASTLYEDITEDBY = @IDU, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				// From standard sheets
				_SQL = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, IDCONDITIONTEMPLATE, ORDERNUM, TEXT, EDITABLETEXT, EDITABLEFULLFD, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
									SELECT CL_CONDITION_SEQ.NEXTVAL, IDCONDITIONTYPE, @ID, IDCONDITIONTEMPLATE, ORDERNUM, TEXT, 'N', 'N', @IDU, @U, @NOW
										FROM CL_CONDITIONTEMPLATE
									WHERE IDCHECKLISTTYPE = (SELECT IDCHECKLISTTYPE FROM CL_CHECKLISTTYPE WHERE CODE = 'LIMIT') AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				// Get ID of last approval
				_SQL = @"SELECT MAX(CC.IDDOCUMENTITEM) 
									FROM ID_CORPLIMITPROPERTY CC 
									JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENTITEM = CC.IDDOCUMENTITEM
									JOIN ID_APPROVEDDOCUMENT APD ON APD.IDDOCUMENT = DI.IDDOCUMENT
									WHERE CC.LIMIT_UID = @LUID";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("LUID", _olbChl.LimitUID);
				// Looked up by the old checklist's limit uid rather than a parameter, so the new
				// version reads the same limit's current data.
				Int64 _idDocItem = aDB.GetLongResult(_SQL, _PARAMS);

				// Get IDCONDITIONTYPE of external conditions
				_SQL = "SELECT IDCONDITIONTYPE FROM CL_CONDITIONTYPE WHERE CODE = 'EXTERNALY'";
				Int64 _idCondProp = aDB.GetLongResult(_SQL);

				// From classificatiopn
				_SQL = @"SELECT IDCORPLIMITATTRGROUP, GROUPNAMECZ FROM (
									SELECT DISTINCT G.IDCORPLIMITATTRGROUP, GT.GROUPNAMECZ, G.CREATEDAT, 1 LEV
									FROM ID_CORPLIMITATTRGROUP G 
									JOIN ID_LIMATTRGROUPTYPE GT ON GT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE
									JOIN RM_LIST SG ON SG.IDLIST = GT.IDSUPERGROUP
									JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
									JOIN ID_CORPLIMITPARTNERREL PR ON PR.IDPARTNER = REL.IDPARTNER AND PR.IDDOCUMENTITEM = G.IDDOCUMENTITEM
									WHERE G.IDDOCUMENTITEM = @IDDI AND SG.CODE = 'C_TC_1'
									AND SYSDATE BETWEEN G.VALIDFROM AND G.VALIDTO AND SYSDATE BETWEEN REL.VALIDFROM AND REL.VALIDTO AND SYSDATE BETWEEN PR.VALIDFROM AND PR.VALIDTO
									UNION
									SELECT DISTINCT G.IDCORPLIMITATTRGROUP, GT.GROUPNAMECZ, G.CREATEDAT, 2 LEV
									FROM ID_CORPLIMITATTRGROUP G 
									JOIN ID_LIMATTRGROUPTYPE GT ON GT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE
									JOIN RM_LIST SG ON SG.IDLIST = GT.IDSUPERGROUP
									JOIN ID_ATTRGROUPPARTNERREL REL ON REL.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP
									JOIN ID_CORPLIMITPARTNERREL PR ON PR.IDPARTNER = REL.IDPARTNER AND PR.IDDOCUMENTITEM = REL.IDDOCUMENTITEM
									WHERE REL.IDDOCUMENTITEM = @IDDI AND SG.CODE = 'C_TC_OT1' AND GT.CODE IN ('C_TC_OT101','C_TC_OT102','C_TC_OT106','C_TC_OT109','C_TC_OT112','C_TC_OT111')
									AND SYSDATE BETWEEN G.VALIDFROM AND G.VALIDTO AND SYSDATE BETWEEN REL.VALIDFROM AND REL.VALIDTO AND SYSDATE BETWEEN PR.VALIDFROM AND PR.VALIDTO
									) ORDER BY LEV, CREATEDAT DESC";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDDI", _idDocItem);
				DataTable _dataCls = new DataTable();
				aDB.FillDataTable(_dataCls, _SQL, _PARAMS);

				// Condition ids are drawn ahead of each insert here, unlike the create methods,
				// because the copied exceptions must point at the new condition id.
				String _SQLidn = "SELECT CL_CONDITION_SEQ.NEXTVAL FROM DUAL";

				String _SQL1 = @"SELECT AT.NAMECZ, A.VALUE, AT.CL_FD
										FROM ID_LIMATTRIBUTETYPE AT
										JOIN ID_CORPLIMITATTRGROUP G ON (AT.IDLIMATTRGROUPTYPE = G.IDLIMATTRGROUPTYPE)
										JOIN ID_CORPLIMITATTRIBUTE A ON (A.IDLIMATTRIBUTETYPE = AT.IDLIMATTRIBUTETYPE 
																																		AND A.IDCORPLIMITATTRGROUP = G.IDCORPLIMITATTRGROUP AND SYSDATE BETWEEN A.VALIDFROM AND A.VALIDTO)
										WHERE G.IDCORPLIMITATTRGROUP = @IDG AND SYSDATE BETWEEN AT.VALIDFROM AND AT.VALIDTO
										ORDER BY AT.ORDERNUM";

				// Insert used when no old condition matches: no check results are carried over.
				String _SQLn = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
													VALUES (@IDC, @IDCT, @ID, @ORD, @T, @FD, 'N', @EFD, @IDU, @U, @NOW)";

				// Insert used for a matched or copied condition, carrying the out-of-processing
				// flag and both check users, results and dates.
				String _SQLnc = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, 
																										IDUSERCREATEDBY, CREATEDBY, CREATEDAT, OUTOFPROCESSING, FIRSTCHECKIDUSER, FIRSTCHECKIDRESULT, FIRSTCHECKDATE,
																										SECONDCHECKIDUSER, SECONDCHECKIDRESULT, SECONDCHECKDATE)
														VALUES (@IDC, @IDCT, @ID, @ORD, @T, @FD, 'N', @EFD, @IDU, @U, @NOW, @OOP, @FIDU, @FIDR, @FCD, @SIDU, @SIDR, @SCD)";

				// Copies every exception row of the old condition, with its validity range
				// unchanged, to the new condition id.
				String _SQLex = @"INSERT INTO CL_CONDITIONEXCEPTION (IDCONDITIONEXCEPTION, IDCONDITION, IDDOCEXCEPTION, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
															SELECT CL_CONDITIONEXCEPTION_SEQ.NEXTVAL, @IDC, IDDOCEXCEPTION, VALIDFROM, VALIDTO, @U, @NOW
															FROM CL_CONDITIONEXCEPTION
															WHERE IDCONDITION = @IDCOLD";

				Int64 ord = 1;

				foreach (DataRow rowCls in _dataCls.Rows) {
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDG", rowCls["IDCORPLIMITATTRGROUP"]);
					DataTable _dataAttr = new DataTable();
					aDB.FillDataTable(_dataAttr, _SQL1, _PARAMS);

					StringBuilder sb = new StringBuilder(rowCls["GROUPNAMECZ"].ToString() + ": ");
					StringBuilder sbFd = new StringBuilder();
					foreach (DataRow rowAttr in _dataAttr.Rows) {
						if (rowAttr["CL_FD"].ToString() == "Y") {
							sbFd.AppendFormat("{0} ", rowAttr["VALUE"]);
						} else {
							sb.AppendFormat("{0} = {1}\n", rowAttr["NAMECZ"], rowAttr["VALUE"]);
						}
					}

					// One sequence call per condition, before the insert that uses the id.
					Int64 idCond = aDB.GetLongResult(_SQLidn);
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCT", _idCondProp);
					_PARAMS.AddLong("ORD", ord++);
					_PARAMS.AddString("T", CutString(sb.ToString(), 1000));
					// Here a fulfilment date consisting only of spaces counts as empty, so then
					// the old condition's date can be used and the date stays editable.
					if (sbFd.ToString().Trim().Length > 0)
						_PARAMS.AddString("FD", CutString(sbFd.ToString(), 1000));
					_PARAMS.AddString("EFD", sbFd.ToString().Trim().Length > 0 ? "N" : "Y");
					_PARAMS.AddLong("ID", _idChl);
					_PARAMS.AddLong("IDU", aIdUser);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);

					// A match needs a non-editable old condition of the same type whose text
					// equals the new text after the same 1000-character cut. Any change in group
					// name, attribute or order breaks the match, and the condition starts with no
					// results. FirstOrDefault takes the first match in load order.
					clChecklistCondition _olbCnd = _olbChl.Conditions.Where(t => !t.EditableText && t.Text.Equals(CutString(sb.ToString(), 1000)) && t.IdConditionType == _idCondProp).FirstOrDefault();

					// The FD parameter is added in exactly one branch: from the derived value
					// above, from the old condition here, or as an empty string below.
					if (_olbCnd != null) {
						// Copy values
						if (sbFd.ToString().Trim().Length == 0)
							_PARAMS.AddString("FD", _olbCnd.FulfilmentDate);
						_PARAMS.AddString("OOP", _olbCnd.OutOfProcessing ? "Y" : "N");
						// A null old value is passed as Int64.MinValue or DateTime.MinValue.
						_PARAMS.AddLong("FIDU", _olbCnd.FirstCheckIdUser.HasValue ? _olbCnd.FirstCheckIdUser.Value : Int64.MinValue);
						_PARAMS.AddLong("FIDR", _olbCnd.FirstCheckIdResult.HasValue ? _olbCnd.FirstCheckIdResult.Value : Int64.MinValue);
						_PARAMS.AddDateTime("FCD", _olbCnd.FirstCheckDate.HasValue ? _olbCnd.FirstCheckDate.Value : DateTime.MinValue);
						_PARAMS.AddLong("SIDU", _olbCnd.SecondCheckIdUser.HasValue ? _olbCnd.SecondCheckIdUser.Value : Int64.MinValue);
						_PARAMS.AddLong("SIDR", _olbCnd.SecondCheckIdResult.HasValue ? _olbCnd.SecondCheckIdResult.Value : Int64.MinValue);
						_PARAMS.AddDateTime("SCD", _olbCnd.SecondCheckDate.HasValue ? _olbCnd.SecondCheckDate.Value : DateTime.MinValue);

						aDB.ExecuteNonQuery(_SQLnc, _PARAMS);

						// Copy exceptions
						_PARAMS = new ParameterCollection(aDB);
						_PARAMS.AddLong("IDC", idCond);
						_PARAMS.AddLong("IDCOLD", _olbCnd.IdCondition);
						_PARAMS.AddString("U", aUser);
						_PARAMS.AddDateTime("NOW", _now);
						aDB.ExecuteNonQuery(_SQLex, _PARAMS);
					} else {
						// An unmatched condition with no derived fulfilment date gets an empty
						// one.
						if (sbFd.ToString().Trim().Length == 0)
							_PARAMS.AddString("FD", String.Empty);
						aDB.ExecuteNonQuery(_SQLn, _PARAMS);
					}
				}

				// From last Document checkup
				_SQL = @"SELECT D.IDDOCUMENT
									FROM RM_DOCUMENT D
									JOIN RM_DOCUMENTSTATETYPE DS ON DS.IDDOCUMENTSTATETYPE = D.IDDOCUMENTSTATETYPE
									JOIN RM_DOCUMENTTYPE DT ON DT.IDDOCUMENTTYPE = D.IDDOCUMENTTYPE
									JOIN RM_DOCINFOLDER DF ON DF.IDDOCUMENT = D.IDDOCUMENT
									JOIN (SELECT DISTINCT DIF.IDFOLDER
											FROM RM_DOCINFOLDER DIF
											JOIN RM_DOCUMENTITEM DI ON DI.IDDOCUMENT = DIF.IDDOCUMENT
											JOIN ID_CORPLIMITPROPERTY CP ON CP.IDDOCUMENTITEM = DI.IDDOCUMENTITEM
											WHERE CP.LIMIT_UID = @LUID) F ON F.IDFOLDER = DF.IDFOLDER
									WHERE DS.CODE <> 'CANCELED' AND DT.CODE = 'C_STAP/001' AND SYSDATE BETWEEN DF.VALIDFROM AND DF.VALIDTO";
				// Same folder-based lookup of the document as in GenerateLimitChecklist, by the
				// old checklist's limit uid.
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("LUID", _olbChl.LimitUID);
				Int64 _idDocItem2 = aDB.GetLongResult(_SQL, _PARAMS);

				// Get IDCONDITIONTYPE of internal conditions
				_SQL = "SELECT IDCONDITIONTYPE FROM CL_CONDITIONTYPE WHERE CODE = 'INTERNALY'";
				Int64 _idCondConc = aDB.GetLongResult(_SQL);

				_SQL = @"SELECT DIX.STATEMENT, DIX.IDSTEPCREATEDAT
									FROM RM_DOCUMENTITEM DI
									JOIN RM_DOCUMENTITEMEX DIX ON (DIX.IDDOCUMENTITEM = DI.IDDOCUMENTITEM)
									JOIN RM_DOCUMENT D ON (DI.IDDOCUMENT = D.IDDOCUMENT)
									JOIN RM_DOCUMENTTYPE DT ON (DT.IDDOCUMENTTYPE = D.IDDOCUMENTTYPE)
									JOIN RM_DOCUMENTITEMSTATETYPE DIST ON (DIST.IDDOCUMENTITEMSTATETYPE = DI.IDDOCUMENTITEMSTATETYPE)
									WHERE DI.IDDOCUMENT = @IDDOC AND DIST.CODE <> 'CANCELED' AND DIX.AGREE IN ('Y', 'C') ORDER BY DI.CREATED";
				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDDOC", _idDocItem2);
				DataTable _dataSt = new DataTable();
				aDB.FillDataTable(_dataSt, _SQL, _PARAMS);

				// Takes the external process id of the newest approval procedure of type 11101
				// that has an approval date, in the document's folder; it restricts the step check
				// below to steps of that process.
				_SQL = @"SELECT AP.IDEXTERNALPROCESS
                         FROM RM_APPROVALPROCEDURE AP
                         JOIN RM_DOCINFOLDER DF ON AP.IDFOLDER = DF.IDFOLDER
                         WHERE DF.IDDOCUMENT = @IDDOC AND AP.DATEAPPROVAL IS NOT NULL AND AP.IDAPPROVALPROCEDURETYPE = 11101
                         ORDER BY AP.CREATEDAT DESC";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDDOC", _idDocItem2);
				Int64 idProc = aDB.GetLongResult(_SQL, _PARAMS);

				// Compared with the check in GenerateLimitChecklist, this adds S.IDPROCESS so only
				// steps of the process found above count.
				String _SQL1st = @"SELECT COUNT(1)
													FROM STEPTEMPLATE T 
													JOIN STEP S ON S.IDSTEPTEMPLATE = T.IDSTEPTEMPLATE
													WHERE S.IDSTEP = @ID 
                                                    AND S.IDPROCESS = @IDPROCESS
                                                    AND SYSDATE BETWEEN T.VALIDFROM AND T.VALIDTO
													AND T.CODE IN ('ST/001/04','ST/001/02/01','ST/001/03/01','ST/001/04/01','ST/001/05/01','ST/001/06/01','ST/001/07/01','ST/001/07/02','ST/001/08/01','ST/001/08/02')";

				// Internal conditions are numbered from 1 again, in the order of the statement
				// rows.
				ord = 1;
				foreach (DataRow rowSt in _dataSt.Rows) {
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("ID", rowSt["IDSTEPCREATEDAT"]);
                    _PARAMS.AddLong("IDPROCESS", idProc);
                    if (aWfDB.GetLongResult(_SQL1st, _PARAMS) > 0) {
						Int64 idCond = aDB.GetLongResult(_SQLidn);
						_PARAMS = new ParameterCollection(aDB);
						_PARAMS.AddLong("IDC", idCond);
						_PARAMS.AddLong("IDCT", _idCondConc);
						_PARAMS.AddLong("ORD", ord++);
						_PARAMS.AddString("T", CutString(rowSt["STATEMENT"].ToString(), 1000));
						_PARAMS.AddString("EFD", "Y");
						_PARAMS.AddLong("ID", _idChl);
						_PARAMS.AddLong("IDU", aIdUser);
						_PARAMS.AddString("U", aUser);
						_PARAMS.AddDateTime("NOW", _now);

						// The same matching rule as for the external conditions, against old
						// conditions of the INTERNALY type.
						clChecklistCondition _olbCnd = _olbChl.Conditions.Where(t => !t.EditableText && t.Text.Equals(CutString(rowSt["STATEMENT"].ToString(), 1000)) && t.IdConditionType == _idCondConc).FirstOrDefault();

						if (_olbCnd != null) {
							// Copy values
							_PARAMS.AddString("FD", _olbCnd.FulfilmentDate);
							_PARAMS.AddString("OOP", _olbCnd.OutOfProcessing ? "Y" : "N");
							_PARAMS.AddLong("FIDU", _olbCnd.FirstCheckIdUser.HasValue ? _olbCnd.FirstCheckIdUser.Value : Int64.MinValue);
							_PARAMS.AddLong("FIDR", _olbCnd.FirstCheckIdResult.HasValue ? _olbCnd.FirstCheckIdResult.Value : Int64.MinValue);
							_PARAMS.AddDateTime("FCD", _olbCnd.FirstCheckDate.HasValue ? _olbCnd.FirstCheckDate.Value : DateTime.MinValue);
							_PARAMS.AddLong("SIDU", _olbCnd.SecondCheckIdUser.HasValue ? _olbCnd.SecondCheckIdUser.Value : Int64.MinValue);
							_PARAMS.AddLong("SIDR", _olbCnd.SecondCheckIdResult.HasValue ? _olbCnd.SecondCheckIdResult.Value : Int64.MinValue);
							_PARAMS.AddDateTime("SCD", _olbCnd.SecondCheckDate.HasValue ? _olbCnd.SecondCheckDate.Value : DateTime.MinValue);

							aDB.ExecuteNonQuery(_SQLnc, _PARAMS);

							// Copy exceptions
							_PARAMS = new ParameterCollection(aDB);
							_PARAMS.AddLong("IDC", idCond);
							_PARAMS.AddLong("IDCOLD", _olbCnd.IdCondition);
							_PARAMS.AddString("U", aUser);
							_PARAMS.AddDateTime("NOW", _now);
							aDB.ExecuteNonQuery(_SQLex, _PARAMS);
						} else {
							_PARAMS.AddString("FD", String.Empty);
							aDB.ExecuteNonQuery(_SQLn, _PARAMS);
						}
					}
				}

				// Manual conditions (EditableText true on the old version) are copied as editable
				// text and fulfilment date. ORDERNUM is recalculated per insert as the current
				// maximum of that type in the new checklist + 1. Example: with external conditions
				// 1–3 already inserted, a manual external condition gets 4 and the next one 5.
				// Copying in old Ordernum order keeps their relative order.
				_SQL = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, 
																										IDUSERCREATEDBY, CREATEDBY, CREATEDAT, OUTOFPROCESSING, FIRSTCHECKIDUSER, FIRSTCHECKIDRESULT, FIRSTCHECKDATE,
																										SECONDCHECKIDUSER, SECONDCHECKIDRESULT, SECONDCHECKDATE)
													VALUES (@IDC, @IDCT, @ID, (SELECT NVL(MAX(ORDERNUM),0) + 1 FROM CL_CONDITION WHERE IDCHECKLIST = @ID AND IDCONDITIONTYPE = @IDCT), 
																	@T, @FD, 'Y', 'Y', @IDU, @U, @NOW, @OOP, @FIDU, @FIDR, @FCD, @SIDU, @SIDR, @SCD)";

				// Přidat ostatní zavřené podmínky
				foreach (clChecklistCondition olbCnd in _olbChl.Conditions.Where(t => t.EditableText).ToList().OrderBy(t => t.Ordernum)) {
					Int64 idCond = aDB.GetLongResult(_SQLidn);
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCT", olbCnd.IdConditionType);
					_PARAMS.AddLong("ID", _idChl);
					_PARAMS.AddString("T", olbCnd.Text);
					_PARAMS.AddString("FD", olbCnd.FulfilmentDate);
					_PARAMS.AddLong("IDU", aIdUser);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					_PARAMS.AddString("OOP", olbCnd.OutOfProcessing ? "Y" : "N");
					_PARAMS.AddLong("FIDU", olbCnd.FirstCheckIdUser.HasValue ? olbCnd.FirstCheckIdUser.Value : Int64.MinValue);
					_PARAMS.AddLong("FIDR", olbCnd.FirstCheckIdResult.HasValue ? olbCnd.FirstCheckIdResult.Value : Int64.MinValue);
					_PARAMS.AddDateTime("FCD", olbCnd.FirstCheckDate.HasValue ? olbCnd.FirstCheckDate.Value : DateTime.MinValue);
					_PARAMS.AddLong("SIDU", olbCnd.SecondCheckIdUser.HasValue ? olbCnd.SecondCheckIdUser.Value : Int64.MinValue);
					_PARAMS.AddLong("SIDR", olbCnd.SecondCheckIdResult.HasValue ? olbCnd.SecondCheckIdResult.Value : Int64.MinValue);
					_PARAMS.AddDateTime("SCD", olbCnd.SecondCheckDate.HasValue ? olbCnd.SecondCheckDate.Value : DateTime.MinValue);

					aDB.ExecuteNonQuery(_SQL, _PARAMS);

					// Copy exceptions
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCOLD", olbCnd.IdCondition);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQLex, _PARAMS);
				}

				aDB.CommitTransaction();
				return _idChl;
			} catch (Exception _E) {
				aDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Builds the next LIMIT version directly in the APPROVED state, locks the old row, and
		/// copies every loaded condition row as it is, with check results and fulfilment dates,
		/// plus its exceptions. Nothing is rebuilt from current limit data.
		/// </summary>
		public static Int64 CreateChecklistLimitNewVersionCCT(DBLib aDB, DBLib aWfDB, Int64 aIdChecklist, Int64 aIdUser, String aUser) {
			DateTime _now;
			clChecklist _olbChl;
			String _SQL;
			Int64 _idChl;
			ParameterCollection _PARAMS;

			try {
				_now = DateTime.Now;
				aDB.BeginTransaction();

				// Only the loaded conditions are copied, so a condition whose type is no longer
				// mapped to the checklist type does not reach the new version.
				_olbChl = new clChecklist(aDB, aIdChecklist);

				_SQL = "SELECT CL_CHECKLIST_SEQ.NEXTVAL FROM DUAL";
				_idChl = aDB.GetLongResult(_SQL);

				// Same header copy as the AM variant except for the target state.
				_SQL = @"INSERT INTO CL_CHECKLIST (IDCHECKLIST, CODE, NAME, VERSNR, IDCHECKLISTTYPE, IDCHECKLISTSTATETYPE, LOCKED, IDPARTNER, LIMITUID, IDFOLDERMS, NOTE,
																								IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
									SELECT @ID, CODE, NAME, VERSNR + 1, IDCHECKLISTTYPE,
													(SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'APPROVED'), 'N', IDPARTNER, LIMITUID, IDFOLDERMS, NOTE, @IDU, @U, @NOW
									FROM CL_CHECKLIST WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				_SQL = @"UPDATE CL_CHECKLIST SET LOCKED = 'Y', IDUSERLASTLYEDITEDBY = @IDU, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				_SQL = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, 
																										IDUSERCREATEDBY, CREATEDBY, CREATEDAT, OUTOFPROCESSING, FIRSTCHECKIDUSER, FIRSTCHECKIDRESULT, FIRSTCHECKDATE,
																										SECONDCHECKIDUSER, SECONDCHECKIDRESULT, SECONDCHECKDATE)
													SELECT @IDC, IDCONDITIONTYPE, @ID, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, 
																										IDUSERCREATEDBY, @U, @NOW, OUTOFPROCESSING, FIRSTCHECKIDUSER, FIRSTCHECKIDRESULT, FIRSTCHECKDATE,
																										SECONDCHECKIDUSER, SECONDCHECKIDRESULT, SECONDCHECKDATE
														FROM CL_CONDITION WHERE IDCONDITION = @IDCOLD";

				// Copy conditions
				String _SQLidn = "SELECT CL_CONDITION_SEQ.NEXTVAL FROM DUAL";

				// Exceptions are copied with their original validity range; CREATEDBY and
				// CREATEDAT take the current user and time.
				String _SQLex = @"INSERT INTO CL_CONDITIONEXCEPTION (IDCONDITIONEXCEPTION, IDCONDITION, IDDOCEXCEPTION, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
															SELECT CL_CONDITIONEXCEPTION_SEQ.NEXTVAL, @IDC, IDDOCEXCEPTION, VALIDFROM, VALIDTO, @U, @NOW
															FROM CL_CONDITIONEXCEPTION
															WHERE IDCONDITION = @IDCOLD";

				// The copy keeps the old IDUSERCREATEDBY but writes CREATEDBY from aUser, and each
				// condition gets its new id from the sequence first so its exceptions can point to
				// it.
				foreach (clChecklistCondition olCnd in _olbChl.Conditions) {
					Int64 idCond = aDB.GetLongResult(_SQLidn);
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCOLD", olCnd.IdCondition);
					_PARAMS.AddLong("ID", _idChl);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQL, _PARAMS);

					// Copy exceptions
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCOLD", olCnd.IdCondition);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQLex, _PARAMS);
				}

				aDB.CommitTransaction();
				return _idChl;
			} catch (Exception _E) {
				aDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Copies the checklist into a new unlocked version that keeps the current state, copies
		/// all loaded conditions and exceptions unchanged, locks the old row and returns the new
		/// id. Only the version number, creator fields and ids change.
		/// </summary>
		public static Int64 LockChecklistLimit(DBLib aDB, DBLib aWfDB, Int64 aIdChecklist, Int64 aIdUser, String aUser) {
			DateTime _now;
			clChecklist _olbChl;
			String _SQL;
			Int64 _idChl;
			ParameterCollection _PARAMS;

			try {
				_now = DateTime.Now;
				aDB.BeginTransaction();

				_olbChl = new clChecklist(aDB, aIdChecklist);

				_SQL = "SELECT CL_CHECKLIST_SEQ.NEXTVAL FROM DUAL";
				_idChl = aDB.GetLongResult(_SQL);

				// IDCHECKLISTSTATETYPE comes from the old row, unlike the two other LIMIT
				// versioning methods, which set a fixed state.
				_SQL = @"INSERT INTO CL_CHECKLIST (IDCHECKLIST, CODE, NAME, VERSNR, IDCHECKLISTTYPE, IDCHECKLISTSTATETYPE, LOCKED, IDPARTNER, LIMITUID, IDFOLDERMS, NOTE,
																								IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
									SELECT @ID, CODE, NAME, VERSNR + 1, IDCHECKLISTTYPE, IDCHECKLISTSTATETYPE, 'N', IDPARTNER, LIMITUID, IDFOLDERMS, NOTE, @IDU, @U, @NOW
									FROM CL_CHECKLIST WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				_SQL = @"UPDATE CL_CHECKLIST SET LOCKED = 'Y', IDUSERLASTLYEDITEDBY = @IDU, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				_SQL = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, 
																										IDUSERCREATEDBY, CREATEDBY, CREATEDAT, OUTOFPROCESSING, FIRSTCHECKIDUSER, FIRSTCHECKIDRESULT, FIRSTCHECKDATE,
																										SECONDCHECKIDUSER, SECONDCHECKIDRESULT, SECONDCHECKDATE)
													SELECT @IDC, IDCONDITIONTYPE, @ID, ORDERNUM, TEXT, FULFILMENTDATE, EDITABLETEXT, EDITABLEFULLFD, 
																										IDUSERCREATEDBY, @U, @NOW, OUTOFPROCESSING, FIRSTCHECKIDUSER, FIRSTCHECKIDRESULT, FIRSTCHECKDATE,
																										SECONDCHECKIDUSER, SECONDCHECKIDRESULT, SECONDCHECKDATE
														FROM CL_CONDITION WHERE IDCONDITION = @IDCOLD";

				// Copy conditions
				String _SQLidn = "SELECT CL_CONDITION_SEQ.NEXTVAL FROM DUAL";

				String _SQLex = @"INSERT INTO CL_CONDITIONEXCEPTION (IDCONDITIONEXCEPTION, IDCONDITION, IDDOCEXCEPTION, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
															SELECT CL_CONDITIONEXCEPTION_SEQ.NEXTVAL, @IDC, IDDOCEXCEPTION, VALIDFROM, VALIDTO, @U, @NOW
															FROM CL_CONDITIONEXCEPTION
															WHERE IDCONDITION = @IDCOLD";

				// Each loaded condition is copied with all its columns, then its exceptions are
				// copied under the new condition id.
				foreach (clChecklistCondition olCnd in _olbChl.Conditions) {
					Int64 idCond = aDB.GetLongResult(_SQLidn);
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCOLD", olCnd.IdCondition);
					_PARAMS.AddLong("ID", _idChl);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQL, _PARAMS);

					// Copy exceptions
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCOLD", olCnd.IdCondition);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQLex, _PARAMS);
				}

				aDB.CommitTransaction();
				return _idChl;
			} catch (Exception _E) {
				aDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Builds the next DRAWDOWN version in the INPROCESS state and locks the old row.
		/// Conditions keep text, order, editability and the out-of-processing flag, but lose
		/// fulfilment date and check results, so they must be checked again.
		/// </summary>
		public static Int64 CreateChecklistDrawdownNewVersion(DBLib aDB, Int64 aIdChecklist, Int64 aIdUser, String aUser) {
			DateTime _now;
			clChecklist _olbChl;
			String _SQL;
			Int64 _idChl;
			ParameterCollection _PARAMS;

			try {
				_now = DateTime.Now;
				aDB.BeginTransaction();

				_olbChl = new clChecklist(aDB, aIdChecklist);

				_SQL = "SELECT CL_CHECKLIST_SEQ.NEXTVAL FROM DUAL";
				_idChl = aDB.GetLongResult(_SQL);

				// The folder is not copied into the new drawdown version.
				_SQL = @"INSERT INTO CL_CHECKLIST (IDCHECKLIST, CODE, NAME, VERSNR, IDCHECKLISTTYPE, IDCHECKLISTSTATETYPE, LOCKED, LIMITUID, IDPARTNER, NOTE,
																								IDUSERCREATEDBY, CREATEDBY, CREATEDAT)
									SELECT @ID, CODE, NAME, VERSNR + 1, IDCHECKLISTTYPE,
													(SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'INPROCESS'), 'N', LIMITUID, IDPARTNER, NOTE, @IDU, @U, @NOW
									FROM CL_CHECKLIST WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("ID", _idChl);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				_SQL = @"UPDATE CL_CHECKLIST SET LOCKED = 'Y', IDUSERLASTLYEDITEDBY = @IDU, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE IDCHECKLIST = @IDOLD";

				_PARAMS = new ParameterCollection(aDB);
				_PARAMS.AddLong("IDOLD", aIdChecklist);
				_PARAMS.AddLong("IDU", aIdUser);
				_PARAMS.AddString("U", aUser);
				_PARAMS.AddDateTime("NOW", _now);
				aDB.ExecuteNonQuery(_SQL, _PARAMS);

				// FULFILMENTDATE and the FIRSTCHECK/SECONDCHECK columns are not in the column
				// list, so the new rows get no values for them.
				_SQL = @"INSERT INTO CL_CONDITION (IDCONDITION, IDCONDITIONTYPE, IDCHECKLIST, ORDERNUM, TEXT, EDITABLETEXT, EDITABLEFULLFD,
																										IDUSERCREATEDBY, CREATEDBY, CREATEDAT, OUTOFPROCESSING)
													SELECT @IDC, IDCONDITIONTYPE, @ID, ORDERNUM, TEXT, EDITABLETEXT, EDITABLEFULLFD,
																										IDUSERCREATEDBY, @U, @NOW, OUTOFPROCESSING
														FROM CL_CONDITION WHERE IDCONDITION = @IDCOLD";

				// Copy conditions
				String _SQLidn = "SELECT CL_CONDITION_SEQ.NEXTVAL FROM DUAL";

				String _SQLex = @"INSERT INTO CL_CONDITIONEXCEPTION (IDCONDITIONEXCEPTION, IDCONDITION, IDDOCEXCEPTION, VALIDFROM, VALIDTO, CREATEDBY, CREATEDAT)
															SELECT CL_CONDITIONEXCEPTION_SEQ.NEXTVAL, @IDC, IDDOCEXCEPTION, VALIDFROM, VALIDTO, @U, @NOW
															FROM CL_CONDITIONEXCEPTION
															WHERE IDCONDITION = @IDCOLD";

				foreach (clChecklistCondition olCnd in _olbChl.Conditions) {
					Int64 idCond = aDB.GetLongResult(_SQLidn);
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCOLD", olCnd.IdCondition);
					_PARAMS.AddLong("ID", _idChl);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQL, _PARAMS);

					// Copy exceptions
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("IDC", idCond);
					_PARAMS.AddLong("IDCOLD", olCnd.IdCondition);
					_PARAMS.AddString("U", aUser);
					_PARAMS.AddDateTime("NOW", _now);
					aDB.ExecuteNonQuery(_SQLex, _PARAMS);
				}

				aDB.CommitTransaction();
				return _idChl;
			} catch (Exception _E) {
				aDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Moves each listed checklist to the AUTHORIZED state with the given user and SYSDATE.
		/// Updates are made one per id, and an id with no row changes nothing. An empty list makes
		/// no update.
		/// </summary>
		public static void ApproveChecklists(DBLib aDB, List<Int64> aIdChecklists, Int64 aIdUser, String aUser) {
			String _SQL = @"UPDATE CL_CHECKLIST SET IDCHECKLISTSTATETYPE = (SELECT IDCHECKLISTSTATETYPE FROM CL_CHECKLISTSTATETYPE WHERE CODE = 'AUTHORIZED'),
											IDUSERAUTHORIZEDBY = @IDU, AUTHORIZEDBY = @U, AUTHORIZEDAT = SYSDATE
											WHERE IDCHECKLIST = @ID";
			ParameterCollection _PARAMS;

			// Commit and rollback below run only when BeginTransaction returned true.
			bool inTransaction = aDB.BeginTransaction();

			try {
				foreach (Int64 id in aIdChecklists) {
					_PARAMS = new ParameterCollection(aDB);
					_PARAMS.AddLong("ID", id);
					_PARAMS.AddLong("IDU", aIdUser);
					_PARAMS.AddString("U", aUser);

					aDB.ExecuteNonQuery(_SQL, _PARAMS);
				}

				// All updates become visible together; a failure on any id rolls back the earlier
				// ones as well, when this method opened the transaction.
				if (inTransaction)
					aDB.CommitTransaction();
			} catch (Exception _E) {
				if (inTransaction)
					aDB.RollbackTransaction();
				throw new Exception(_E.Message, _E);
			}
		}

		/// <summary>
		/// Loads each listed checklist and sorts its in-processing conditions by first-check
		/// result. The method returns true only when no condition lacks a result or has a negative
		/// one; a result of the exception kind with no attached exceptions only adds a message.
		/// aErrors gets one Czech line per problem kind found.
		/// </summary>
		public static bool VerifyAllConditionsCheck(DBLib aDB, List<Int64> aIdChecklists, out String aErrors) {
			List<clChecklistCondition> condMissingResult = new List<clChecklistCondition>();
			List<clChecklistCondition> condNegative = new List<clChecklistCondition>();
			List<clChecklistCondition> condExceptionWithoutMissing = new List<clChecklistCondition>();
			clChecklist chl;


			// Each id costs a full Load with its per-condition queries, and an unknown id throws
			// from the constructor.
			foreach (Int64 id in aIdChecklists) {
				chl = new clChecklist(aDB, id);
				foreach (clChecklistCondition cond in chl.Conditions) {

					// Conditions marked out of processing are skipped entirely and never block the
					// result.
					if (cond.OutOfProcessing == false) {

					// Only the first check is looked at. The result id is compared by its string
					// form against the cached empty, negative and exception item lists, in that
					// order, so each condition lands in at most one list.
					if (cond.FirstCheckIdResult == null)
						condMissingResult.Add(cond);
					else if (clList.GetCachedEmptyListItems(aDB).Contains(cond.FirstCheckIdResult.ToString()))
						condMissingResult.Add(cond);
					else if (clList.GetCachedNegativeListItems(aDB).Contains(cond.FirstCheckIdResult.ToString()))
						condNegative.Add(cond);
					else if (clList.GetCachedExceptionListItems(aDB).Contains(cond.FirstCheckIdResult.ToString()) && cond.CountOfExceptions == 0)
						condExceptionWithoutMissing.Add(cond);
					}
				}
			}

			// Messages are joined with "\n" only between kinds that are present, so no line break
			// leads or trails.
			StringBuilder sb = new StringBuilder();
			if (condMissingResult.Count > 0) {
				sb.AppendFormat("Některé podmínky nemají zadaný výsledek.");
			}
			if (condMissingResult.Count > 0 && condNegative.Count > 0)
				sb.Append("\n");
			if (condNegative.Count > 0) {
				sb.AppendFormat("Některé podmínky mají zadaný výsledek 'Nesplněno'.");
			}
			if ((condMissingResult.Count > 0 || condNegative.Count > 0) && condExceptionWithoutMissing.Count > 0)
				sb.Append("\n");
			if (condExceptionWithoutMissing.Count > 0) {
				sb.AppendFormat("Některé podmínky mají zadaný výsledek 'Splněno s výjimkou', ale nemají připojené žádné výjimky.");
			}

			aErrors = sb.ToString();

			// Exception results without exceptions do not make the result false. When it is true,
			// a follow-up question is appended after a "\n", even if aErrors was empty before.
			bool result = condMissingResult.Count == 0 && condNegative.Count == 0;
			if (result)
				aErrors += "\nPokračovat ve zpracování?";

			return result;
		}

		/// <summary>
		/// Loads the checklist, so a missing id throws, then cancels it through Invalidate.
		/// </summary>
		public static void CancelChecklist(DBLib aDB, Int64 aIdChecklist, Int64 aIdUser, String aUser) {
			clChecklist chl = new clChecklist(aDB, aIdChecklist);
			chl.Invalidate(aIdUser, aUser);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Caps text at aLength characters, with the last three replaced by "...". Example: 1200
		/// characters with aLength 1000 give the first 997 plus "...", 1000 in all; text of 1000 or
		/// fewer is returned unchanged. The condition matching relies on applying the same cut on
		/// both sides.
		/// </summary>
		protected static String CutString(String aText, Int32 aLength) {
			if (aText.Length > aLength)
				return aText.Substring(0, aLength - 3) + "...";
			else
				return aText;
		}

		/// <summary>
		/// Builds codes such as CHKL/yyyy/MM/ followed by a six-digit, zero-padded number from the
		/// database sequence function.
		/// </summary>
		protected static String GenNewChecklistCode(DBLib aDB) {
			// --- spocitani a ulozeni dalsiho cisla ---
			// spocitat kod a hodnotu pro tento rok
			String _Code = "CHKL/" + DateTime.Now.ToString("yyyy") + "/" + DateTime.Now.ToString("MM") + "/";
			// The prefix, year and month included, is the key passed to the sequence function. A
			// value of 42 is written as 000042, and values above 999999 print all their digits.
			_Code += String.Format("{0:000000}", GetSequenceNextVal(aDB, _Code));
			//                         ---                 RRRR           MM                     123456


			return _Code;
		}

		/// <summary>
		/// Calls the database function RM_Util_pkg.GetSequenceNextVal with the code as key and
		/// returns its value.
		/// </summary>
		protected static Int64 GetSequenceNextVal(DBLib aDb, String aCode) {
			String _SQL;
			ParameterCollection _PARAMS;

			try {
				_SQL = "SELECT RM_Util_pkg.GetSequenceNextVal(@CODE) FROM DUAL";

				_PARAMS = new ParameterCollection(aDb);
				_PARAMS.AddString("CODE", aCode);

				return aDb.GetLongResult(_SQL, _PARAMS);
			} catch (Exception) {
				// Any failure gives -1 instead of an exception, so the calling insert proceeds
				// with a code built from -1.
				return -1;
			}
		}
		#endregion
	}
}
