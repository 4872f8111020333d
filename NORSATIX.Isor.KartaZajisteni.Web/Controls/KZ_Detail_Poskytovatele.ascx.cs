/*
 * Keeps an editable list of providers (partners with a validity interval) for a security card in
 * the ASP.NET session and shows it in a grid. Bind loads the entity's providers into the session
 * dictionary under fresh Guid keys. The popup partner picker appends a new open-ended provider,
 * and the remove button ends the validity of the checked rows. GetData copies the underlying
 * provider objects back into the entity. Every change reads the dictionary from the session, edits
 * it, writes it back, and then rebinds the grid and refreshes the remove button; grid checkboxes
 * carry row indexes, which are mapped back to keys through the grid's DataKeys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using RBIsorWebUI = NORSATIX.Isor.Web.UI;
using RBIsorWebUIControls = NORSATIX.Isor.Web.UI.Controls;
using RBIsorCommonEss = NORSATIX.Isor.Common.DRAVIDOR;
using RBIsorCommonServices = NORSATIX.Isor.Common.Services;
using RBIsorCommonData = NORSATIX.Isor.Common.Data;
using cz.belletix.isor.Utils;

using RBIsorKartaZajisteniWebControlsMessageBox = NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne.MessageBox;
using RBIsorKartaZajisteniBll = NORSATIX.Isor.KartaZajisteni.Bll;
using RBIsorKartaZajisteniData = NORSATIX.Isor.KartaZajisteni.Data;
using RBIsorKartaZajisteniCommon = NORSATIX.Isor.KartaZajisteni.Common;
using RBIsorKartaZajisteniWebControlsObecne = NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne;
using RBIsorKartaZajisteniWeb = NORSATIX.Isor.KartaZajisteni.Web;
using Frame = cz.belletix.isor.Frame;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Web.Core;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Poskytovatele : KZ_AppUserControl<RBIsorKartaZajisteniData.Zajisteni>
    {
        /// <summary>
        /// Pairs a stored provider with its partner under a Guid created for each wrapper, so the
        /// same provider loaded twice gets two distinct keys; the session dictionary and the grid
        /// rows are identified by this Guid.
        /// </summary>
        public class PoskytovatelExtended
        {
            public Guid _uid;
            public RBIsorKartaZajisteniData.Poskytovatel _poskytovatel;
            public RBIsorKartaZajisteniCommon.Partner _partner;

            public PoskytovatelExtended(RBIsorKartaZajisteniData.Poskytovatel poskytovatel, RBIsorKartaZajisteniCommon.Partner partner)
            {
                _uid = Guid.NewGuid();
                _poskytovatel = poskytovatel;
                _partner = partner;
            }

            public Guid Uid
            {
                get
                {
                    return _uid;
                }
            }

            public RBIsorKartaZajisteniCommon.Partner Partner
            {
                get
                {
                    return _partner;
                }
            }

            public DateTime PlatnostOd
            {
                get { return _poskytovatel.PlatnostOd; }
            }

            public DateTime? PlatnostDo
            {
                get { return _poskytovatel.PlatnostDo; }
            }

            /// <summary>
            /// An entry is valid only when now lies between PlatnostOd and PlatnostDo, both
            /// inclusive, and an entry with no PlatnostDo counts as not valid. Example: an entry
            /// running from last year to 2999-01-01 is valid today, while one whose PlatnostDo was
            /// set one second ago is not.
            /// </summary>
            public bool IsPlatny
            {
                get
                {
                    DateTime actualTime = System.DateTime.Now;
                    if (actualTime < this.PlatnostOd)
                        return false;
                    if (!this.PlatnostDo.HasValue || actualTime > this.PlatnostDo.Value)
                        return false;
                    return true;
                }
            }
        }


        /// <summary>
        /// The property is static and uses a fixed session key, so every instance of this control
        /// in one session shares the same dictionary. When the session has none, the getter returns
        /// a new empty dictionary without storing it, so callers must assign the result back
        /// through the setter for changes to persist; Session.Add overwrites any existing entry.
        /// </summary>
        public static Dictionary<Guid, PoskytovatelExtended> Poskytovatele
        {
            get
            {
                Dictionary<Guid, PoskytovatelExtended> PoskytovatelList = (Dictionary<Guid, PoskytovatelExtended>)HttpContext.Current.Session["seznamPoskytovatelu"];
                if (PoskytovatelList == null)
                {
                    PoskytovatelList = new Dictionary<Guid, PoskytovatelExtended>();
                }
                return PoskytovatelList;
            }
            set
            {
                HttpContext.Current.Session.Add("seznamPoskytovatelu", value);
            }
        }

        /// <summary>
        /// A first request starts with an empty list. In Edit mode the grid is rebound from the
        /// session on every request, so in a postback the rows and their DataKeys exist before the
        /// click handlers, which run after Load, read them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Poskytovatele = new Dictionary<Guid, PoskytovatelExtended>();   
                BindCiselniky();
            }
            if (DPScreenMode == RBIsorKartaZajisteniCommon.KZ_ScreenMode.Edit)
            {
                BindPoskytovatele();
            }
            SetButtonsVisibility();
        }

        /// <summary>
        /// The remove button is shown only while at least one entry is currently valid.
        /// </summary>
        private void SetButtonsVisibility()
        {
            int numPlatnePoskytovatele = Poskytovatele.Where(kp => kp.Value.IsPlatny).Count();
            btnOdebrat.Visible = numPlatnePoskytovatele > 0;

        }

        /// <summary>
        /// The mode is kept in ViewState under a key built from ClientID. Reading it before
        /// SetScreenMode has stored a value unboxes null and throws.
        /// </summary>
        public RBIsorKartaZajisteniCommon.KZ_ScreenMode DPScreenMode
        {
            get { return (RBIsorKartaZajisteniCommon.KZ_ScreenMode)ViewState[this.ClientID + "PoskytovatelScreenMode"]; }
            set { ViewState[this.ClientID + "PoskytovatelScreenMode"] = value; }
        }

        /// <summary>
        /// The mode is stored first because RowCreated, during the following DataBind, reads it to
        /// decide whether checkboxes are disabled. The edit placeholder and the popup are shown
        /// only in Edit mode.
        /// </summary>
        public void SetScreenMode(RBIsorKartaZajisteniCommon.KZ_ScreenMode screenMode)
        {
            DPScreenMode = screenMode;
            phEditMode.Visible = screenMode == RBIsorKartaZajisteniCommon.KZ_ScreenMode.Edit;
            gvPoskytovatele.DataBind();
            popupWindow.Visible = screenMode == RBIsorKartaZajisteniCommon.KZ_ScreenMode.Edit;
        }

        /// <summary>
        /// Returns the partner ids of providers valid at this moment, using the same inclusive
        /// interval as IsPlatny. An entry with no PlatnostDo fails the comparison and is left out.
        /// </summary>
        private List<long> GetIdsPlatnychPoskytovatelu()
        {
            DateTime actualTime = System.DateTime.Now;
            List<long> ids = (from p in this.ToOriginalPoskytovatelEntities() where (actualTime >= p.PlatnostOd) && ((actualTime <= p.PlatnostDo)) select p.IdPartner).ToList();
            return ids;
        }

        /// <summary>
        /// Only the first picked partner is used, and an empty selection or a null first entry does
        /// nothing. The new provider is valid from now until 2999-01-01. After it is added to the
        /// session list, the grid, popup, button and update panel are refreshed.
        /// </summary>
        protected void pvVybratPartnery_Click(object sender, VybratPartneryEventArgs e)
        {
            if (e.Partneri.Count > 0)
            {
                // pokud se nevybere partner, není nastaveno Partner.UID, ale Partner není jen jeden, je zde víc Partnerů
                if (e.Partneri[0] == null)
                    return;

                RBIsorKartaZajisteniData.Poskytovatel poskytovatel = RBIsorKartaZajisteniBll.ObjectFactory.Get<RBIsorKartaZajisteniData.Poskytovatel>(Frame.Db.GetConnectionDB(), CodeLanguage);
                poskytovatel.IdPartner = e.Partneri[0].Id;
                poskytovatel.PlatnostOd = System.DateTime.Now;
                poskytovatel.PlatnostDo = new DateTime(2999, 1, 1);                     // ustaveno na trvalo

                AddPoskytovatele(poskytovatel, e.Partneri[0]);
                
                BindPoskytovatele();
                popupWindow.Hide();
                SetButtonsVisibility();
                UpdatePanel1.Update();
            }

        }

        /// <summary>
        /// During data binding DataItem is the wrapper, so rows of invalidated entries get a
        /// disabled checkbox. When rows are recreated from ViewState, DataItem is null and only the
        /// screen mode decides. Outside Edit mode every checkbox is disabled. The checkbox name and
        /// value carry the row index, so row 2 posts selectorCheckBox2=2.
        /// </summary>
        protected void gvPoskytovatele_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Literal litSelector = (Literal)e.Row.FindControl("gvSelector");

                /// nastavit viditelnost check-boxu: pokud je read-only nebo je neplatný, je checkbox disabled
                string disabled = "";
                PoskytovatelExtended poskytovatel = e.Row.DataItem as PoskytovatelExtended;
                if (poskytovatel != null)
                {
                    if (!poskytovatel.IsPlatny)
                        disabled = " disabled ";
                }
                if (DPScreenMode != RBIsorKartaZajisteniCommon.KZ_ScreenMode.Edit)      // nelze provádět změny v režimu read-only
                    disabled = " disabled ";

                litSelector.Text = "<input type=\"checkbox\"" + disabled + " name=\"selectorCheckBox" + e.Row.RowIndex.ToString() + "\"  id=\"" + e.Row.RowIndex.ToString() + "\" value=\"" + e.Row.RowIndex.ToString() + "\"/>";
            }
        }

        protected void btnOdebrat_Click(object sender, EventArgs e)
        {
            ZneplatniPoskytovatele(new List<Guid>(GetSelectedDataKeysFromCheckBoxes()));

        }

        /// <summary>
        /// Browsers post only checked, enabled checkboxes, so each selectorCheckBox key in the form
        /// marks a selected row. Its posted value is the row index, which is looked up in the
        /// grid's DataKeys and cast to Guid. Results are yielded lazily, so the lookup runs when
        /// the caller's List constructor enumerates them.
        /// </summary>
        private IEnumerable<Guid> GetSelectedDataKeysFromCheckBoxes()
        {
            string[] keys = Request.Form.AllKeys;
            foreach (string key in keys)
            {
                if (key.StartsWith("selectorCheckBox"))
                {
                    int rowIndex = Convert.ToInt32(Request.Form[key]);
                    Guid uid = (Guid)gvPoskytovatele.DataKeys[rowIndex].Value;
                    yield return uid;
                }
            }
        }

        /// <summary>
        /// Clears the shared session dictionary before loading the entity's providers, so a
        /// repeated Bind does not duplicate rows. The caption changes to Pojistníci only when the
        /// group and type map to the Pojisteni control type; otherwise it is left as it is.
        /// </summary>
        public override void Bind(NORSATIX.Isor.KartaZajisteni.Data.Zajisteni entity)
        {
            Dictionary<Guid, PoskytovatelExtended> poskytovatele = Poskytovatele;
            poskytovatele.Clear();
            Poskytovatele = poskytovatele;
            AddPoskytovatele(entity.Poskytovatele);
            
            BindPoskytovatele();

            RBIsorKartaZajisteniWeb.Core.KZ_ControlType controlType = ControlTypeHelper.GetControlTypeBySkupinaATyp(
                                                                            (RBIsorKartaZajisteniCommon.SkupinyZajisteni?)entity.SkupinaZajisteniId,
                                                                            (RBIsorKartaZajisteniCommon.SkupinyZajisteni_Typy?)entity.TypZajisteniId);
            if (controlType == RBIsorKartaZajisteniWeb.Core.KZ_ControlType.Pojisteni)
            {
                gvPoskytovatele.Caption = "Pojistníci";
            }
           

        }

        /// <summary>
        /// With the checkbox ticked, all entries are listed. Otherwise only entries whose
        /// PlatnostDo lies after now are listed, and entries without PlatnostDo are hidden because
        /// a lifted comparison with null is false.
        /// </summary>
        private void BindPoskytovatele()
        {
            if (cbVcetneZneplatnenych.Checked)
            {
                gvPoskytovatele.DataSource = Poskytovatele.Select(pos => pos.Value);
            }
            else
            {
                gvPoskytovatele.DataSource = Poskytovatele.Where(po => po.Value.PlatnostDo > System.DateTime.Now).Select(pos => pos.Value);
            }
            gvPoskytovatele.DataBind();
        }

        protected void cbVcetneZneplatnenych_Change(object sender, EventArgs e)
        {
            this.BindPoskytovatele();
        }

        /// <summary>
        /// Replaces the entity's list with every wrapped provider, invalidated ones included. These
        /// are the same objects that invalidation edits, so their shortened PlatnostDo is carried
        /// back to the entity.
        /// </summary>
        public override void GetData(ref NORSATIX.Isor.KartaZajisteni.Data.Zajisteni entity)
        {
            List<RBIsorKartaZajisteniData.Poskytovatel> poskytovatele = ToOriginalPoskytovatelEntities();
            entity.Poskytovatele.Clear();
            entity.Poskytovatele.AddRange(poskytovatele);
           
        }

        public override void BindCiselniky()
        {
            
        }

        /// <summary>
        /// Removing does not delete entries; it ends their validity one second before now. Example:
        /// at 10:00:00 the end becomes 09:59:59, so IsPlatny turns false and the row disappears
        /// unless invalidated entries are shown. An empty selection only shows a message, and a uid
        /// missing from the dictionary throws KeyNotFoundException.
        /// </summary>
        private void ZneplatniPoskytovatele(List<Guid> uidPoskytovatelu)
        {
            if (uidPoskytovatelu.Count == 0)
            {
                msgZneplatnit.ShowMessage("Je třeba vybrat partnera k odstranění");
                return;
            }
            Dictionary<Guid, PoskytovatelExtended> poskytovatele = Poskytovatele;
            DateTime d = System.DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 1));        // to, aby to nebylo v budoucnosti, není možno nastavovat budoucí časy
            foreach (Guid uid in uidPoskytovatelu)
            {
                poskytovatele[uid]._poskytovatel.PlatnostDo = d;
            }
            Poskytovatele = poskytovatele;
            SetButtonsVisibility();
            BindPoskytovatele();
        }

        private void AddPoskytovatele(RBIsorKartaZajisteniData.Poskytovatel poskytovatel, RBIsorKartaZajisteniCommon.Partner partner)
        {
            Dictionary<Guid, PoskytovatelExtended> poskytovatele = Poskytovatele;
            PoskytovatelExtended poskytovatelExtended = new PoskytovatelExtended(poskytovatel, partner);
            poskytovatele.Add(poskytovatelExtended._uid, poskytovatelExtended);
            Poskytovatele = poskytovatele;
        }

        /// <summary>
        /// Wraps each provider with the partner from its own Partner property, and each wrapper
        /// gets a fresh Guid.
        /// </summary>
        private void AddPoskytovatele(List<RBIsorKartaZajisteniData.Poskytovatel> poskytovatele)
        {
            Dictionary<Guid, PoskytovatelExtended> poskytovateleOld = Poskytovatele;
            foreach (RBIsorKartaZajisteniData.Poskytovatel po in poskytovatele)
            {
                PoskytovatelExtended poskytovatelExtended = new PoskytovatelExtended(po, po.Partner);
                poskytovateleOld.Add(poskytovatelExtended._uid, poskytovatelExtended);
            }
            Poskytovatele = poskytovateleOld;
        }

        private List<RBIsorKartaZajisteniData.Poskytovatel> ToOriginalPoskytovatelEntities()
        {
            return (from pos in Poskytovatele.Values select pos._poskytovatel).ToList();
        }
    }
}
