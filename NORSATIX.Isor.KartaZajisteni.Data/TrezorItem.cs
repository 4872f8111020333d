/*
 * Represents one bank-safekeeping envelope record tied to a collateral (ZAJISTENI_ID) and moves it
 * through a workflow held in TREZOR_ITEM.STATE_ID, mirroring each step into a DMS document. Save
 * inserts the row with sequence-generated keys and state 1. Continue then creates the DMS document
 * and moves the row to state 2. SendNext uploads the stored attachment, assigns an approver, moves
 * to state 3 and e-mails that approver. SendBack, Cancel and Complete write states taken from
 * TrezorItemState through SetItemState. Continue, SendNext, SendBack, Cancel, Complete and
 * SaveAttachment log any exception and return false, so callers must check the result; static
 * helpers list items per collateral with DMS state labels and turn DMS and ESDO codes into Czech
 * display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Web;
using cz.belletix.db;
using log4net;

using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.DMS;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.KartaZajisteni.Common;
using Partner = NORSATIX.Isor.Common.Services.Partner;

using RM;

using Authentication = cz.belletix.isor.Frame.Authentication;
using NORSATIX.Isor.Core.DMS.Services;
using UserIdentity = cz.belletix.isor.Frame.UserIdentity;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// The MapTable attributes bind the class to TREZOR_ITEM keyed by ID_TREZOR_ITEM, but Load,
    /// Save, GetList and the workflow methods build their own SQL against the same table.
    /// </summary>
    [Serializable]
    [MapTable("TREZOR_ITEM", "ID_TREZOR_ITEM")]
    [MapTableLoadList("TREZOR_ITEM", "ID_TREZOR_ITEM")]
    public class TrezorItem : KZ_ZakladniEntitaSimple, ISerializable
    {
        /// <summary>
        /// Continue sends this name and class code to DMS when it creates the document; SendNext
        /// also uses the name as the e-mail subject.
        /// </summary>
        public const string TREZOR_DOCUMENT_NAME = "Obálka bankovní úschovy";
        public const string TREZOR_DOCUMENT_CLASS = "P0000775";

        /// <summary>
        /// DMS workflow state codes: SendNext sends OVEREN1, Complete sends OVEREN2 and Cancel
        /// sends ZRUSEN. All five are matched in GetDMSstate after trimming.
        /// </summary>
        public const string DMS_DOCUMENT_STATE_NEW = "VAULT_DRAFT";
        public const string DMS_DOCUMENT_STATE_OVEREN1 = "VAULT_4EYES1ST";
        public const string DMS_DOCUMENT_STATE_OVEREN2 = "VAULT_4EYES2ND";
        public const string DMS_DOCUMENT_STATE_OTEVREN = "VAULT_ENVELOPE_OPEN";
        public const string DMS_DOCUMENT_STATE_ZRUSEN = "VAULT_CANCEL";

        /// <summary>
        /// One logger shared by all instances; the workflow methods write their caught exceptions
        /// here.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        [MapColumn("ID_TREZOR_ITEM"), MandatoryPropertyAttribute]
        public long IdTrezorItem { get; set; }
        [MapColumn("TREZOR_ITEM_UID"), MandatoryPropertyAttribute]
        public long TrezorItemUID { get; set; }
        [MapColumn("ZAJISTENI_ID"), MandatoryPropertyAttribute]
        public long ZajisteniID { get; set; }
        /// <summary>
        /// Save treats 0 as "not yet inserted". The INSERT stores 1, Continue stores 2 and SendNext
        /// stores 3. GetList and ExistTrezorItems skip rows whose value is 6.
        /// </summary>
        [MapColumn("STATE_ID")]
        public int StateID { get; set; }
        /// <summary>
        /// Not stored: each read resolves the current StateID through TrezorItemState.GetState, so
        /// it follows any change to StateID.
        /// </summary>
        public TrezorItemState State
        {
            get { return TrezorItemState.GetState(StateID); }
        }
        [MapColumn("IDKZ")]
        public string IDKZ { get; set; }
        [MapColumn("PARTNER_ID"), MandatoryPropertyAttribute]
        public long PartnerID { get; set; }
        [MapColumn("PARTNER")]                   
        public string Partner { get; set; }
        [MapColumn("SEGMENT")]                  
        public string Segment { get; set; }
        [MapColumn("KOD_DOKLADU_DMS")]
        public string KodDokladuDMS { get; set; }
        [MapColumn("POPIS")]      
        public string Popis { get; set; }
        [MapColumn("CREATEDAT")]                 
        public DateTime CreatedAt { get; set; }
        [MapColumn("AUTHOR_USER_ID"),MandatoryPropertyAttribute]
        public long AuthorUserID { get; set; }
        /// <summary>
        /// Has no column mapping; Load and GetList fill it by looking up the author's user name.
        /// </summary>
        public string AuthorDisplay { get; set; }
        /// <summary>
        /// Stays null until SendNext assigns an approver, or until Load or GetList finds a
        /// non-empty APPROVER_USER_ID.
        /// </summary>
        [MapColumn("APPROVER_USER_ID"), MandatoryPropertyAttribute]
        public long? ApproverUserID { get; set; }
        public string ApproverDisplay { get; set; }
        /// <summary>
        /// Set by SaveAttachment. SendNext reads .Value, so an attachment must be saved before an
        /// item is sent on.
        /// </summary>
        [MapColumn("FILE_STORE_ID"), MandatoryPropertyAttribute]
        public long? FileStoreID { get; set; }
        [MapColumn("ATTACHMENT")]               
        public string Attachment { get; set; }
        /// <summary>
        /// Filled from the DMS response in Continue. Cancel, Complete, SendNext and DMS_GetList
        /// address the DMS document through this id.
        /// </summary>
        [MapColumn("DMS_ID"), MandatoryPropertyAttribute]
        public string DmsDocumentId { get; set; }

        /// <summary>
        /// These two labels are only set by GetList, from the first DMS document entry. After Load
        /// or a constructor they stay null.
        /// </summary>
        public string StavDokladuDMS { get; private set; }
        public string ESDO { get; private set; }

        public TrezorItem()
        {
        }

        /// <summary>
        /// A new, unsaved item: StateID 0 makes the first Save take the INSERT branch.
        /// </summary>
        public TrezorItem(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
            this.StateID = 0;
        }

        /// <summary>
        /// Passes the id to the base and then reads the row at once through Load.
        /// </summary>
        public TrezorItem(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
            this.Load(id);
        }
        /// <summary>
        /// The copy reuses the source's database handles and language, then takes the persisted
        /// fields through copyProperties.
        /// </summary>
        TrezorItem(TrezorItem from)
            : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        /// <summary>
        /// Same as the copy constructor above, but binds the copy to the given wrapper instead of
        /// the source's one.
        /// </summary>
        TrezorItem(TrezorItem from, DBLib_Wrapper DbLibWrapper)
            : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        protected TrezorItem(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Copies the mapped data fields but not IdTrezorItem, the display names or the DMS labels.
        /// The target therefore keeps its own id, which Save's UPDATE and the workflow methods use
        /// in their WHERE clause.
        /// </summary>
        public void copyProperties(TrezorItem from)
        {
            this.TrezorItemUID = from.TrezorItemUID;
            this.ZajisteniID = from.ZajisteniID;
            this.StateID = from.StateID;
            this.IDKZ = from.IDKZ;
            this.PartnerID = from.PartnerID;
            this.Partner = from.Partner;
            this.Segment = from.Segment;
            this.KodDokladuDMS = from.KodDokladuDMS;
            this.Popis = from.Popis;
            this.CreatedAt = from.CreatedAt;
            this.AuthorUserID = from.AuthorUserID;
            this.ApproverUserID = from.ApproverUserID;
            this.FileStoreID = from.FileStoreID;
            this.Attachment = from.Attachment;
            this.DmsDocumentId = from.DmsDocumentId;
        }

        /// <summary>
        /// Reads one row by primary key. An id with no row makes Rows[0] throw instead of returning
        /// false; the method returns true whenever it reaches the end.
        /// </summary>
        public override bool Load(long id)
        {
            this.IdTrezorItem = id;
            ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
            pc.AddLong("ID", this.IdTrezorItem);
            string sql = "SELECT * FROM TREZOR_ITEM WHERE ID_TREZOR_ITEM = @ID";

            System.Data.DataTable dt = new System.Data.DataTable();
            DbLibWrapper.DBLib.FillDataTable(dt, sql, pc);
            System.Data.DataRow dr = dt.Rows[0];

            this.TrezorItemUID = Convert.ToInt64(dr["TREZOR_ITEM_UID"]);
            this.ZajisteniID = Convert.ToInt64(dr["ZAJISTENI_ID"]);
            this.StateID = Convert.ToInt32(dr["STATE_ID"]);
            this.IDKZ = dr["IDKZ"].ToString();
            this.PartnerID = Convert.ToInt64(dr["PARTNER_ID"]);
            this.Partner = dr["PARTNER"].ToString();
            this.Segment = dr["SEGMENT"].ToString();
            this.KodDokladuDMS = dr["KOD_DOKLADU_DMS"].ToString();
            this.Popis = dr["POPIS"].ToString();
            // The value goes through its string form before Convert.ToDateTime parses it, so
            // parsing depends on the current culture's date format.
            this.CreatedAt = Convert.ToDateTime(dr["CREATEDAT"].ToString());
            this.AuthorUserID = Convert.ToInt64(dr["AUTHOR_USER_ID"]);
            // Resolved on each load through UserDb for the current identity, so the display name
            // reflects the user store at read time.
            this.AuthorDisplay = UserDb.GetUserName(UserIdentity.Current, this.AuthorUserID);
            // A NULL column comes back as DBNull, whose ToString is empty. The nullable fields are
            // only assigned when text is present, so on a reused instance they keep their earlier
            // values.
            if (!String.IsNullOrEmpty(dr["APPROVER_USER_ID"].ToString()))
            {
                this.ApproverUserID = Convert.ToInt64(dr["APPROVER_USER_ID"]);
                this.ApproverDisplay = UserDb.GetUserName(UserIdentity.Current, this.ApproverUserID.Value);
            }
            if (!String.IsNullOrEmpty(dr["FILE_STORE_ID"].ToString()))
            {
                this.FileStoreID = Convert.ToInt64(dr["FILE_STORE_ID"]);
            }
            this.Attachment = dr["ATTACHMENT"].ToString();
            if (!String.IsNullOrEmpty(dr["DMS_ID"].ToString()))
            {
                this.DmsDocumentId = dr["DMS_ID"].ToString();
            }

            return true;
        }       
        /// <summary>
        /// Chooses between INSERT and UPDATE by StateID alone: 0 inserts, any other value updates
        /// the row with IdTrezorItem. It returns the item's id in both cases, and errors are not
        /// caught here.
        /// </summary>
        public long Save(string user)
        {
            if (this.StateID == 0)  //save new
            {
                // Both keys come from sequences (NEXTVAL) and are handed back through RETURNING
                // INTO. The state is fixed at 1, whatever StateID held.
                string sql = @"INSERT INTO TREZOR_ITEM (ID_TREZOR_ITEM, TREZOR_ITEM_UID, ZAJISTENI_ID, STATE_ID, IDKZ, PARTNER_ID, PARTNER, SEGMENT, POPIS, AUTHOR_USER_ID, CREATEDBY, CREATEDAT) 
							VALUES(ID_TREZOR_ITEM_SEQ.NEXTVAL, TREZOR_ITEM_UID_SEQ.NEXTVAL, @IDZAJ, 1, @IDKZ, @IDP, @P, @SEG, @POPIS, @IDU, @U, @NOW) 
							RETURNING ID_TREZOR_ITEM, TREZOR_ITEM_UID INTO @IDI, @UIDI";

                ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
                pc.AddLong("IDZAJ", ZajisteniID);
                pc.AddString("IDKZ", IDKZ);
                pc.AddLong("IDP", PartnerID);
                pc.AddString("P", Partner);
                pc.AddString("SEG", Segment);
                pc.AddString("POPIS", Popis);
                pc.AddLong("IDU", AuthorUserID);
                pc.AddString("U", user);
                pc.AddDateTime("NOW", DateTime.Now);

                // Output parameters start empty; the statement fills them, and they are read only
                // after ExecuteNonQuery.
                System.Data.IDbDataParameter pID = pc.AddLong("IDI", null);
                pID.Direction = System.Data.ParameterDirection.Output;
                System.Data.IDbDataParameter pUID = pc.AddLong("UIDI", null);
                pUID.Direction = System.Data.ParameterDirection.Output;

                DbLibWrapper.DBLib.ExecuteNonQuery(sql, pc);

                // For example, if the sequences yield 41 and 7, the item takes IdTrezorItem 41,
                // TrezorItemUID 7 and StateID 1, so the next Save call updates row 41.
                IdTrezorItem = Convert.ToInt64(pID.Value);
                TrezorItemUID = Convert.ToInt64(pUID.Value);
                StateID = 1;
            }
            else //update
            {
                // Only the partner, segment and description can change here. State, IDKZ, author
                // and DMS fields are left as they are in the row.
                string sql = @"UPDATE TREZOR_ITEM SET PARTNER_ID = @IDP, PARTNER = @P, SEGMENT = @SEG, POPIS = @POP, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW 
								WHERE ID_TREZOR_ITEM = @ID";

                ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
                pc.AddLong("IDP", PartnerID);
                pc.AddString("P", Partner);
                pc.AddString("SEG", Segment);
                pc.AddString("POP", Popis);
                pc.AddString("U", user);
                pc.AddDateTime("NOW", DateTime.Now);
                pc.AddLong("ID", IdTrezorItem);

                DbLibWrapper.DBLib.ExecuteNonQuery(sql, pc);
            }
            return IdTrezorItem;
        }
        /// <summary>
        /// Gets a DMS barcode, builds an export request from this item, its partner, the current
        /// user and the given collateral, and creates the DMS document. It then stores the barcode,
        /// the DMS id and state 2. The item must already be inserted, because the UPDATE targets
        /// IdTrezorItem.
        /// </summary>
        public bool Continue(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity user, Zajisteni z)
        {
            try
            {
                // Assigned to the field before any remote call, so a later failure leaves the new
                // barcode in memory but not in the row.
                this.KodDokladuDMS = DmsUtils.GetNextDmsBarcode(this.DRAVIDOR);

                ExportRequest ent = new ExportRequest();
                ent.DocumentClass = TREZOR_DOCUMENT_CLASS;
                ent.DocumentName = TREZOR_DOCUMENT_NAME;
                ent.DmsBarcode = this.KodDokladuDMS;

                // The partner is looked up by PartnerID and supplies the party id, names and
                // display identifier sent to DMS.
                Partner p = SubjectDirectory.GetPartnerByIdPartner(this.DRAVIDOR, this.PartnerID, user.ShortName);
                ent.PartyId = p.IdSiebel.ToString();
                ent.CompanyName = p.Name;
                ent.ClientName = p.Forename;
                ent.ClientSurname = p.Surname;

                ent.LocalId = this.IDKZ;
                ent.ClientUserAuthName = Authentication.GetCurrentUserCutAuthName();
                ent.ClientRemark = this.Popis;
                ent.ClientRegistrationNumber = p.DisplayIdent;
                ent.CollateralType = z.TypZajisteni.KodTypuZajisteni;
                ent.CollateralGroup = z.SkupinaZajisteni.Kod;

                // The first space-separated token becomes the last name and the second the first
                // name: "Surname Given" gives last name "Surname" and first name "Given". A
                // one-word name throws here, and the catch below turns that into false.
                String[] name = user.Name.Split(' ');
                ent.EmployeeFirstName = name[1];
                ent.EmployeeLastName = name[0];

                // The DocumentId returned by DMS is the key that all later DMS calls for this item
                // use.
                DmsInfo info = DmsCommunicator.EntDocument_Create(ent);
                this.DmsDocumentId = info.DocumentId;

                this.StateID = 2;

                // Persists the results of the remote calls. A failure here comes after the DMS
                // document was created, and nothing here undoes that.
                string sql =
                    @"UPDATE TREZOR_ITEM SET KOD_DOKLADU_DMS = @MSL, DMS_ID = @DMSID,  STATE_ID = 2, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW 
								WHERE ID_TREZOR_ITEM = @ID";

                ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
                pc.AddString("MSL", this.KodDokladuDMS);
                pc.AddString("DMSID", this.DmsDocumentId);
                pc.AddString("U", user.ShortName);
                pc.AddDateTime("NOW", DateTime.Now);
                pc.AddLong("ID", this.IdTrezorItem);

                DbLibWrapper.DBLib.ExecuteNonQuery(sql, pc);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);

                return false;
            }
        }
        /// <summary>
        /// Marks the DMS document cancelled first, with an empty file name and type and the common
        /// version flag. Only then does it store TrezorItemState.Canceled, so a DMS failure leaves
        /// the row unchanged.
        /// </summary>
        public bool Cancel(string user)
        {
            try
            {
                DmsCommunicator.EntDocument_SetContent11(this.DmsDocumentId, "", "", DMS_DOCUMENT_STATE_ZRUSEN,
                    VersionFlag.vdCommon, Authentication.GetCurrentUserCutAuthName());

                this.SetItemState(TrezorItemState.Canceled, user);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Requires FileStoreID and DmsDocumentId. It uploads the stored file as a new DMS version
        /// in state OVEREN1, records the chosen approver with state 3, and e-mails that approver
        /// with a link.
        /// </summary>
        public bool SendNext(long idNextUser, string user)
        {
            try
            {
                System.IO.Stream fileStream = DmsUtils2.GetStreamForUpload(this.FileStoreID.Value);
                // The upload name is derived from the barcode: barcode "X123" gives
                // "X123_ATT.pdf".
                string fileName = DmsUtils2.UploadFile(fileStream, String.Format("{0}_ATT.pdf", this.KodDokladuDMS));

                DmsCommunicator.EntDocument_SetContent11(this.DmsDocumentId, fileName, "pdf",
                   DMS_DOCUMENT_STATE_OVEREN1, VersionFlag.vdNewVersion,
                   Authentication.GetCurrentUserCutAuthName());

                this.StateID = 3;
                this.ApproverUserID = idNextUser;

                string sql = @"UPDATE TREZOR_ITEM SET APPROVER_USER_ID = @AID, STATE_ID = 3, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW 
								WHERE ID_TREZOR_ITEM = @ID";

                ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
                pc.AddLong("AID", this.ApproverUserID);
                pc.AddString("U", user);
                pc.AddDateTime("NOW", DateTime.Now);
                pc.AddLong("ID", this.IdTrezorItem);

                DbLibWrapper.DBLib.ExecuteNonQuery(sql, pc);

                // Sent last. SendEmail logs its own failure without throwing, so a lost e-mail
                // still leaves the result true.
                SendEmail(TREZOR_DOCUMENT_NAME, String.Format("Byla Vám přidělana Obálka bankovní úschovy s kódem {0} ke kartě {1}", this.KodDokladuDMS, this.IDKZ), idNextUser);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);

                return false;
            }
        }
        /// <summary>
        /// Returns the item to TrezorItemState.New and notifies the author. Unlike the other
        /// transitions, it makes no DMS call.
        /// </summary>
        public bool SendBack(string user)
        {
            try
            {
                this.SetItemState(TrezorItemState.New, user);

                SendEmail("Vrácení obálky bankovní úschovy", String.Format("Byla vám k doplnění vrácena obálka bankovní úschovy ke kartě {0}.", this.IDKZ), this.AuthorUserID);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Marks the DMS document as second-verified, then stores TrezorItemState.Approve2. The
        /// order matches Cancel, so a DMS failure leaves the row untouched.
        /// </summary>
        public bool Complete(string user)
        {
            try
            {
                DmsCommunicator.EntDocument_SetContent11(this.DmsDocumentId, "", "", DMS_DOCUMENT_STATE_OVEREN2,
                    VersionFlag.vdCommon, Authentication.GetCurrentUserCutAuthName());

                this.SetItemState(TrezorItemState.Approve2, user);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Stores the posted file through FileStore and records the returned store id with the
        /// given display name. The row must already exist, because the UPDATE targets IdTrezorItem.
        /// </summary>
        public bool SaveAttachment(HttpPostedFile file, string fileName, string user)
        {
            try
            {
                this.FileStoreID = (long)FileStore.SaveFile(file);
                this.Attachment = fileName;

                string sql = "UPDATE TREZOR_ITEM SET FILE_STORE_ID = @FID, ATTACHMENT = @A, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE ID_TREZOR_ITEM = @ID";

                ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
                pc.AddString("U", user);
                pc.AddDateTime("NOW", DateTime.Now);
                pc.AddLong("ID", this.IdTrezorItem);

                pc.AddLong("FID", this.FileStoreID);
                pc.AddString("A", this.Attachment);

                DbLibWrapper.DBLib.ExecuteNonQuery(sql, pc);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Returns null both when no DMS document exists yet and when the DMS call throws, so
        /// callers cannot tell the two apart from the result.
        /// </summary>
        public List<DmsDocumentInfo> DMS_GetList()
        {
            List<DmsDocumentInfo> documentInfoList;
            if (!String.IsNullOrEmpty(this.DmsDocumentId))
            {
                try
                {
                    documentInfoList = DmsCommunicator.EntDocument_GetList(this.DmsDocumentId, true,
                        "", Authentication.GetCurrentUserCutAuthName());
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    documentInfoList = null;
                }
            }
            else
            {
                return null;
            }
            return documentInfoList;
        }
        /// <summary>
        /// Updates StateID in memory from the state's Step before the UPDATE. If the statement
        /// throws, the object already shows the new state.
        /// </summary>
        protected void SetItemState(TrezorItemState state, string user)
        {
            this.StateID = state.Step;
            string sql = "UPDATE TREZOR_ITEM SET STATE_ID = @ST, LASTLYEDITEDBY = @U, LASTLYEDITEDAT = @NOW WHERE ID_TREZOR_ITEM = @ID";

            ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
            pc.AddString("U", user);
            pc.AddDateTime("NOW", DateTime.Now);

            pc.AddLong("ID", this.IdTrezorItem);
            pc.AddInt("ST", this.StateID);

            DbLibWrapper.DBLib.ExecuteNonQuery(sql, pc);
        }

        /// <summary>
        /// Appends a link to this item's page, after a blank line, to the message. Mail errors come
        /// back through the out parameter and are only logged.
        /// </summary>
        protected void SendEmail(string subject, string msg, long idUser)
        {
            string url = cz.belletix.isor.Utils.Util.GetServerUrl(true) + "app/MainFrame.aspx?PgUrl=KartaZajisteni/KZ_Trezor_Item.ascx&IdTab=RCB&Id=" + this.IdTrezorItem.ToString();
            Exception ex;
            Mail.SendEmail(this.DRAVIDOR, subject, msg + "\n\n" + url, idUser, out ex);
            if (ex != null)
            {
                log.Error("Send Trezor e-mail error, because: " + ex.Message);
            }
        }


        /// <summary>
        /// Loads every item of one collateral except state 6, ordered by TREZOR_ITEM_UID, and
        /// builds each one with language "CZ". It fills the DMS and ESDO labels with one DMS call
        /// per item that has a DMS id.
        /// </summary>
        public static List<TrezorItem> GetList(DBLib db, DBLib_Wrapper DbLibWrapper, long idZajisteni)
        {
            ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
            pc.AddLong("ID", idZajisteni);
            string sql = "SELECT * FROM TREZOR_ITEM WHERE ZAJISTENI_ID = @ID AND STATE_ID <> 6 ORDER BY TREZOR_ITEM_UID";

            System.Data.DataTable dt = new System.Data.DataTable();
            DbLibWrapper.DBLib.FillDataTable(dt, sql, pc);

            List<TrezorItem> list = new List<TrezorItem>();
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                TrezorItem item = new TrezorItem(db, DbLibWrapper, "CZ");
                item.IdTrezorItem = Convert.ToInt64(dr["ID_TREZOR_ITEM"]);
                item.TrezorItemUID = Convert.ToInt64(dr["TREZOR_ITEM_UID"]);
                item.ZajisteniID = Convert.ToInt64(dr["ZAJISTENI_ID"]);
                item.StateID = Convert.ToInt32(dr["STATE_ID"]);
                item.IDKZ = dr["IDKZ"].ToString();
                item.PartnerID = Convert.ToInt64(dr["PARTNER_ID"]);
                item.Partner = dr["PARTNER"].ToString();
                item.Segment = dr["SEGMENT"].ToString();
                item.KodDokladuDMS = dr["KOD_DOKLADU_DMS"].ToString();
                item.Popis = dr["POPIS"].ToString();
                item.CreatedAt = Convert.ToDateTime(dr["CREATEDAT"].ToString());
                item.AuthorUserID = Convert.ToInt64(dr["AUTHOR_USER_ID"]);
                item.AuthorDisplay = UserDb.GetUserName(UserIdentity.Current, item.AuthorUserID);
                if (!String.IsNullOrEmpty(dr["APPROVER_USER_ID"].ToString()))
                {
                    item.ApproverUserID = Convert.ToInt64(dr["APPROVER_USER_ID"]);
                    item.ApproverDisplay = UserDb.GetUserName(UserIdentity.Current, item.ApproverUserID.Value);
                }
                if (!String.IsNullOrEmpty(dr["FILE_STORE_ID"].ToString()))
                {
                    item.FileStoreID = Convert.ToInt64(dr["FILE_STORE_ID"]);
                }
                item.Attachment = dr["ATTACHMENT"].ToString();
                if (!String.IsNullOrEmpty(dr["DMS_ID"].ToString()))
                {
                    item.DmsDocumentId = dr["DMS_ID"].ToString();
                }
                // A DMS failure for one item is logged and that item is still added, just without
                // labels, so one bad document does not empty the list.
                if (!String.IsNullOrEmpty(item.DmsDocumentId))
                {
                    try
                    {
                        List<DmsDocumentInfo> documentInfoList = DmsCommunicator.EntDocument_GetList(item.DmsDocumentId, false, "", Authentication.GetCurrentUserCutAuthName());
                        // Only the first returned entry supplies the labels; an empty list leaves
                        // them null.
                        if (documentInfoList.Count > 0)
                        {
                            item.StavDokladuDMS = GetDMSstate(documentInfoList[0].DocumentState);
                            item.ESDO = GetESDOstate(documentInfoList[0].EsdoState);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        /// <summary>
        /// Uses the same state-6 exclusion as GetList, so it answers whether GetList would return
        /// any item.
        /// </summary>
        public static bool ExistTrezorItems(DBLib_Wrapper DbLibWrapper, long idZajisteni)
        {
            ParameterCollection pc = new ParameterCollection(DbLibWrapper.DBLib);
            pc.AddLong("ID", idZajisteni);
            string sql = "SELECT COUNT(1) FROM TREZOR_ITEM WHERE ZAJISTENI_ID = @ID AND STATE_ID <> 6";

            return DbLibWrapper.DBLib.GetLongResult(sql, pc) > 0L;
        }

        /// <summary>
        /// A fixed list of segment options whose key and value are the same text.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetSegmentList()
        {
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("SEMM", "SEMM"),
                new KeyValuePair<string, string>("LC", "LC"),
                new KeyValuePair<string, string>("WORKOUT", "WORKOUT"),
                new KeyValuePair<string, string>("RESF", "RESF")
            };
        }
        /// <summary>
        /// Collects users from the four listed roles and drops the caller's own id. The Where is
        /// lazy, so the filter runs when the result is enumerated.
        /// </summary>
        public static IEnumerable<User> GetNextUsers(long current)
        {
            IEnumerable<User> users = UserDb.GetUsersInGroups(cz.belletix.isor.Frame.Db.GetConnectionDB(), new[]
            {
               KZ_Roles.LoanAdmin, KZ_Roles.Risk, KZ_Roles.AccountOfficer,KZ_Roles.CollateralManagement
            });
            return users.Where(i => i.Id != current);
        }

        /// <summary>
        /// Trims before matching, so "VAULT_CANCEL " maps to "Zrušeno". An unknown code is returned
        /// as given, untrimmed, and a null code throws.
        /// </summary>
        public static string GetDMSstate(string codeDMS)
        {
            switch (codeDMS.Trim())
            {
                case DMS_DOCUMENT_STATE_NEW: return "Nové";
                case DMS_DOCUMENT_STATE_OVEREN1: return "Ověřeno 1";
                case DMS_DOCUMENT_STATE_OVEREN2: return "Ověřeno 2";
                case DMS_DOCUMENT_STATE_OTEVREN: return "Otevřeno";
                case DMS_DOCUMENT_STATE_ZRUSEN: return "Zrušeno";
                default: return codeDMS;
            }
        }
        /// <summary>
        /// Uses the same pattern as GetDMSstate: it matches on the trimmed code, returns unknown
        /// codes unchanged and throws on null.
        /// </summary>
        public static string GetESDOstate(string codeESDO)
        {
            switch (codeESDO.Trim())
            {
                case "ESDOST_KDISPOZICI":
                    return "K dispozici";
                case "ESDOST_ZRUSEN":
                    return "Nezaložen – zrušen a skartován";
                case "ESDOST_NOVY":
                    return "Nový";
                case "ESDOST_POSTOUPEN":
                    return "Postoupen";
                case "ESDOST_PREDAN":
                    return "Předán";
                case "ESDOST_PRIPRAVENKPREDANI":
                    return "Připraven k předání";
                case "ESDOST_SKARTOVAN":
                    return "Skartován po uplynutí skartační doby";
                case "ESDOST_VYGENEROVAN":
                    return "Vygenerován el. dokument";
                case "ESDOST_ZAPUJCEN":
                    return "Zapůjčen";
                case "ESDOST_ZTRACEN":
                    return "Ztracen";
                default: return codeESDO;
            }
        }

        /// <summary>
        /// Writes 16 values, each keyed by its property name taken from a lambda through MembersOf.
        /// Display names and DMS labels are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.IdTrezorItem), this.IdTrezorItem);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.TrezorItemUID), this.TrezorItemUID);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.ZajisteniID), this.ZajisteniID);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.StateID), this.StateID);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.IDKZ), this.IDKZ);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.PartnerID), this.PartnerID);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.Partner), this.Partner);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.Segment), this.Segment);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.KodDokladuDMS), this.KodDokladuDMS);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.Popis), this.Popis);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.CreatedAt), this.CreatedAt);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.AuthorUserID), this.AuthorUserID);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.ApproverUserID), this.ApproverUserID);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.FileStoreID), this.FileStoreID);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.Attachment), this.Attachment);
            info.AddValue(MembersOf<TrezorItem>.GetName(t => t.DmsDocumentId), this.DmsDocumentId);
        }

        /// <summary>
        /// The explicit interface member only forwards to the public GetObjectData, so both paths
        /// write the same values.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }
    }
}
