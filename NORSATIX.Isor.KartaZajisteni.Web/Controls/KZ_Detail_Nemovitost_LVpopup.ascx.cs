/*
 * A modal popup form for picking a cadastral area and entering an LV number. It uses four chained
 * dropdowns: Kraj, then Okres, then Obec, then Katastr. Each SelectedIndexChanged handler reloads
 * the next list from ZajisteniBll and then calls the next handler, and the last one re-shows the
 * popup. Page_Load fills only the Kraj list on the first request and then calls ClearControl,
 * which starts that chain. Both save buttons validate the form and raise
 * NemovitostDetail_Save_Click to the subscriber, then reset the form in their own way.
 */
using System;
using System.Data.Common;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Detail_Nemovitost_LVpopup : KZ_AppUserControl<NemovitostDetail>
    {
        public override void Bind(NemovitostDetail entity)
        {
        }

        public override void GetData(ref NemovitostDetail entity)
        {
        }

        #region Fields
        #region Properties

        /// <summary>
        /// Kept in ViewState so the value survives postbacks. Null means IsNew is true, and
        /// btnSaveNew_Click sets it back to null after a save.
        /// </summary>
        public long? Id_Nemovitost_Detail
        {
            get
            {
                object obj = this.ViewState["Id_Nemovitost_Detail"];
                if (obj == null) return null;
                // ViewState holds the value boxed, so it is unboxed back to long here.
                return (long)obj;
            }
            set
            {
                this.ViewState["Id_Nemovitost_Detail"] = value;
            }
        }

        public bool IsNew
        {
            get
            {
                return !Id_Nemovitost_Detail.HasValue;
            }
        }

        public long? Kraj_SelectedValue
        {
            get { return ddlKraj.SelectedLongValue; }
            // Setting the value also runs the change handler, so the Okres, Obec and Katastr lists
            // are rebuilt for the new Kraj. A programmatic assignment raises no event, so the
            // lower lists would otherwise stay stale.
            set
            {
                ddlKraj.SelectedLongValue = value;
                this.ddlKraj_SelectedIndexChanged(this.ddlKraj, null);
            }
        }
        public string Kraj_SelectedText
        {
            get { return this.ddlKraj.SelectedItem.Text; }
        }
        
        public long? Okres_SelectedValue
        {
            get { return ddlOkres.SelectedLongValue; }
            set
            {
                // Set Kraj_SelectedValue first, so that ddlOkres already holds the districts this
                // value must match.
                ddlOkres.SelectedLongValue = value;
                ddlOkres_SelectedIndexChanged(ddlOkres, null);
            }
        }
        public string Okres_SelectedText
        {
            get { return this.ddlOkres.SelectedItem.Text; }
        }
        
        public long? Obec_SelectedValue
        {
            get { return ddlObec.SelectedLongValue; }
            set
            {
                // Same cascade one level down: this reloads ddlKatastr for the chosen
                // municipality.
                ddlObec.SelectedLongValue = value;
                ddlObec_SelectedIndexChanged(ddlObec, null);
            }
        }
        public string Obec_SelectedText
        {
            get { return this.ddlObec.SelectedItem.Text; }
        }
        public long? Katastr_SelectedValue
        {
            get { return ddlKatastr.SelectedLongValue; }
            set
            {
                // Nothing cascades from here because Katastr is the last list. Set
                // Obec_SelectedValue first so this id exists among the items.
                ddlKatastr.SelectedLongValue = value;
            }
        }
        public string Katastr_SelectedText
        {
            get { return this.ddlKatastr.SelectedItem.Text; }
        }

        public int? Lv
        {
            get { return this.tbLv.IntegerValue; }
            set { this.tbLv.IntegerValue = value; }
        }
        #endregion

        protected System.Web.UI.WebControls.Panel KZ_popup;
        protected UpdatePanel UpdatePanel_LV;
        protected System.Web.UI.WebControls.Panel Panel_LV;
        protected System.Web.UI.WebControls.Label lblKraj;
        protected System.Web.UI.WebControls.Label lblOkres;
        protected System.Web.UI.WebControls.Label lblObec;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlKraj;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlOkres;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlObec;
        protected System.Web.UI.WebControls.Label lblKatastr;
        protected System.Web.UI.WebControls.Label lblLv;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlKatastr;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbLv;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnSaveNew;
        protected NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne.MessageBox msgAlert;
        protected HtmlInputButton Dummy_popup;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender_popup;
        #endregion

        #region Methods
        //Public method(s)

        public void ClearControl()
        {
            // Resets the form to the sentinel "not selected" region. It leaves
            // Id_Nemovitost_Detail as it is.
            this.ddlKraj.SelectedValue = KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString();
            
            // Runs the whole cascade down the chain, so Okres, Obec and Katastr are reloaded or
            // emptied to match the reset region. The chain ends in Show.
            ddlKraj_SelectedIndexChanged(ddlKraj, null);

            this.tbLv.IntegerValue = null;
        }
        #endregion

        #region Events
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // The region list is bound only on the first request, where it is followed by
            // ClearControl. Rebinding on a postback would replace the items the user is choosing
            // from.
            if (!IsPostBack)
            {
                ddlKraj.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Kraj>(Db.GetConnectionDB(), "", this.CodeLanguage);
                ddlKraj.DataValueField = "Id";
                ddlKraj.DataTextField = "DisplayField";
                ddlKraj.DataBind();

                this.ClearControl();
            }
        }
        
        public void Show()
        {
            // On the first request the popup is never opened, even though the ClearControl cascade
            // reaches this method.
            if (this.IsPostBack)
            {
                this.ModalPopupExtender_popup.Show();
            }
        }

        public void Hide()
        {
            if (this.IsPostBack)
            {
                this.ModalPopupExtender_popup.Hide();
            }
        }

        public delegate void NemovitostDetailEventHandler(object sender, EventArgs e);
        public event NemovitostDetailEventHandler NemovitostDetail_Save_Click;

        /// <summary>
        /// Okres gets districts for the selected region, or is emptied when no region value is
        /// selected. Either way the Obec handler is called next, so one change here refreshes every
        /// list below it.
        /// </summary>
        protected void ddlKraj_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.Kraj_SelectedValue != null)
            {
                this.ddlOkres.DataSource = ZajisteniBll.GetList_Ciselnik_Okres_Podle_IdKraj(Db.GetConnectionDB(), this.Kraj_SelectedValue.Value, "", this.CodeLanguage);
                this.ddlOkres.DataValueField = "Id";
                this.ddlOkres.DataTextField = "DisplayField";
                this.ddlOkres.DataBind();
            }
            else
            {
                // Items are cleared and then bound to null so no old district stays in the list.
                this.ddlOkres.Items.Clear();
                this.ddlOkres.DataSource = null;
                this.ddlOkres.DataBind();
            }

            ddlOkres_SelectedIndexChanged(ddlOkres, null);
        }

        protected void ddlOkres_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pattern one level down: municipalities for the selected district, or an empty
            // list.
            if (this.Okres_SelectedValue != null)
            {
                this.ddlObec.DataSource = ZajisteniBll.GetList_Ciselnik_Obec_Podle_IdOkres(Db.GetConnectionDB(), this.Okres_SelectedValue.Value, "", this.CodeLanguage);
                this.ddlObec.DataValueField = "Id";
                this.ddlObec.DataTextField = "DisplayField";
                this.ddlObec.DataBind();
            }
            else
            {
                this.ddlObec.Items.Clear();
                this.ddlObec.DataSource = null;
                this.ddlObec.DataBind();
            }

            ddlObec_SelectedIndexChanged(ddlObec, null);
        }

        protected void ddlObec_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The last level loads cadastral areas for the selected municipality, or empties the
            // list.
            if (this.Obec_SelectedValue != null)
            {
                this.ddlKatastr.DataSource = ZajisteniBll.GetList_Ciselnik_Katastr_Podle_IdObec(Db.GetConnectionDB(), this.Obec_SelectedValue.Value, "", this.CodeLanguage);
                this.ddlKatastr.DataValueField = "Id";
                this.ddlKatastr.DataTextField = "DisplayField";
                this.ddlKatastr.DataBind();
            }
            else
            {
                this.ddlKatastr.Items.Clear();
                this.ddlKatastr.DataSource = null;
                this.ddlKatastr.DataBind();
            }

            // Every change in the dropdowns ends here, so the popup is shown again after the
            // dropdown postback.
            this.Show();
        }
        
        #region Saving

        /// <summary>
        /// Nothing happens unless Validate passes and someone subscribes to
        /// NemovitostDetail_Save_Click. Without a subscriber the form is neither cleared nor
        /// hidden.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            //Validate
            if (Validate())
            {
                try
                {
                    if (NemovitostDetail_Save_Click != null)
                    {
                        // If the subscriber throws, the catch below shows the exception text. The
                        // form keeps its values because ClearControl and Hide are skipped.
                        this.NemovitostDetail_Save_Click(this, e);
                        
                        //Ulozeni probehlo, nastavim pole do vychoziho stavu
                        this.ClearControl();

                        // Closes the popup only after the subscriber has returned without error.
                        Hide();
                    }
                }
                catch (Exception ex)
                {
                    this.msgAlert.ShowMessage(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Keeps the region, district, municipality and cadastral choices for the next entry. It
        /// clears only LV and the id.
        /// </summary>
        protected void btnSaveNew_Click(object sender, EventArgs e)
        {
            //Validate
            if (Validate())
            {
                try
                {
                    if (NemovitostDetail_Save_Click != null)
                    {
                        this.NemovitostDetail_Save_Click(this, e);

                        //Ulozeni probehlo, nastavim pole do vychoziho stavu
                        this.Lv = null;
                        // Clearing the id makes IsNew true, so the next save counts as a new
                        // record, and Show then keeps the popup open.
                        this.Id_Nemovitost_Detail = null;
                        this.Show();
                    }
                }
                catch (Exception ex)
                {
                    this.msgAlert.ShowMessage(ex.ToString());
                }
            }
        }
        #endregion
        #endregion

        #region Other Methods

        public override bool Validate()
        {
            // The selected value is compared as a string with the sentinel "not selected" value.
            // For example, when Katastr was emptied by the cascade, the check fails and the
            // cadastral-area message is shown.
            if (this.ddlKatastr.SelectedValue == KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString())
            {
                msgAlert.ShowMessage("Pole 'Katastrální území' musí být vyplněno");
                return false;
            }
            // The LV box must hold a value; this check runs only after the cadastral area passes.
            if (this.tbLv.HasValue == false)
            {
                msgAlert.ShowMessage("Pole 'Číslo LV' musí být vyplněno");
                return false;
            }

            return true;
        }
        
        
        /// <summary>
        /// Re-shows the popup after the message box returns, so the form stays on screen for the
        /// user to correct it.
        /// </summary>
        protected void msgAlert_MessageBoxResult(object sender, EventArgs e)
        {
            this.Show();
        }
        #endregion
    }
}
