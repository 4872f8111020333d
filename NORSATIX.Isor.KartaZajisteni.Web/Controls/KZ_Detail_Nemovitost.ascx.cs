/*
 * Shows and edits the real-estate part of a security card. This covers the ownership-sheet list in
 * the child KZ_NemovitostList, the total usable and built-up areas, land area, number of flats,
 * reason code, insurance contract number, two yes/no flags, country of collateral and the prior
 * rank. Page_Load passes the main frame to the child on every request but binds the rank list only
 * on first load. SetScreenMode forwards the mode to the child and stores it in ViewState. Bind
 * copies an entity into the controls, while GetData clears the entity and then fills it from the
 * controls, so any field left empty or unparsable comes back null.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Common.Lists;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls.Nemo;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Detail_Nemovitost : KZ_AppUserControl<Nemovitost>
    {
        #region Controls
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected KZ_Detail_Nemovitost_List KZ_NemovitostList;
        protected System.Web.UI.WebControls.Label lblUzitnaPlochCelkem;
        protected System.Web.UI.WebControls.Label lblVymeraPozemku;
        protected System.Web.UI.WebControls.Label lblPocetBytovychJednotiek;
        protected System.Web.UI.WebControls.Label lblZastavenaPlochaCelkem;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtUzitnaPlochCelkem;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtVymeraPozemku;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtPocetBytovychJednotiek;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtZastavenaPlochaCelkem;
        protected System.Web.UI.WebControls.Label lblReasonCode;
        protected System.Web.UI.WebControls.Label lblCisloPojistneSmlouvy;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbReasonCode;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbCisloPojistneSmlouvy;
        protected System.Web.UI.WebControls.Label lblStrojSoucasti;
        protected System.Web.UI.WebControls.Label lblRezervacePrava;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbStrojSoucasti;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbRezervacePrava;
        protected System.Web.UI.WebControls.Label lbDrivejsiPoradi;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlDrivejsiPoradi;
        protected System.Web.UI.WebControls.Label lblCountryOfCollateral;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbCountryOfCollateral;
        #endregion

        #region Properties
        /// <summary>
        /// Kept in ViewState so it survives postbacks; only SetScreenMode writes it.
        /// </summary>
        private KZ_ScreenMode ScreenMode
        {
            get { return (KZ_ScreenMode)this.ViewState["ScreenMode"]; }
            set { this.ViewState["ScreenMode"] = value; }
        }
        #endregion

        #region Page events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reassigned on every request, postbacks included.
            this.KZ_NemovitostList.mMainFrame = this.mMainFrame;
            if (!IsPostBack)
            {
                // A new card (no IdZajisteni) starts with an empty ownership-sheet list.
                if (!IdZajisteni.HasValue)
                    this.KZ_NemovitostList.Clear();

                // drivejsi poradi
                ddlDrivejsiPoradi.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_PravoPoradi>(Db.GetConnectionDB(), this.CodeLanguage);
                // The list values are codes (Kod), matching the code stored in ZastPravoPoradi.
                ddlDrivejsiPoradi.DataValueField = "Kod";
                ddlDrivejsiPoradi.DataTextField = "DisplayField";
                ddlDrivejsiPoradi.DataBind();
            }
        }

        #endregion

        #region Controller methods

        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            this.KZ_NemovitostList.SetScreenMode(screenMode);

            // Only these two text boxes and the rank list are switched here; the area and flag
            // boxes are not.
            SetScreenMode(this.tbReasonCode, screenMode);
            SetScreenMode(this.tbCisloPojistneSmlouvy, screenMode);
            // Drivejsi poradi
            SetScreenMode(this.ddlDrivejsiPoradi, screenMode);

            this.ScreenMode = screenMode;
        }

        #endregion

        #region IZajisteniControl Members

        public override void Bind(Nemovitost entity)
        {
            this.KZ_NemovitostList.Bind(entity);

            // Null numeric values render as empty text.
            this.txtUzitnaPlochCelkem.Text = entity.UzitnaPlochaCelkem.ToString();
            this.txtVymeraPozemku.Text = entity.VymeraPozemku.ToString();
            this.txtPocetBytovychJednotiek.Text = entity.PocetBytovychJednotek.ToString();
            this.txtZastavenaPlochaCelkem.Text = entity.ZastavenaPlochaCelkem.ToString();
            tbReasonCode.Text = entity.ReasonCode;
            tbCisloPojistneSmlouvy.Text = entity.CisloSmlouvy;
            // The two flags are shown as yes/no text via GetYesNoString and are never read back in
            // GetData.
            this.tbStrojSoucasti.Text = GetYesNoString(entity.StrojSoucastiNemovitosti);
            this.tbRezervacePrava.Text = GetYesNoString(entity.RezervPrednostZastavPr);

            if (!string.IsNullOrEmpty(entity.CountryOfCollateral))
            {
                // The entity stores a country code and its name is looked up for display; when
                // there is no code, the box keeps its previous text.
                tbCountryOfCollateral.Text = Country.GetCountryName(Db.GetConnectionDB(), entity.CountryOfCollateral);
            }
            


            // An empty rank selects the first item of the list.
            if (String.IsNullOrEmpty(entity.ZastPravoPoradi))
                this.ddlDrivejsiPoradi.SelectedIndex = 0;
            else
                ddlDrivejsiPoradi.SelectedValue = entity.ZastPravoPoradi;
        }

        public override void GetData(ref Nemovitost entity)
        {
            // Clearing first means a field the user emptied ends up null instead of keeping its
            // old value.
            ClearEntity(ref entity);

            // Seznam listu vlastnictvi
            this.KZ_NemovitostList.GetData(ref entity);

            // Uzitna plocha
            decimal deci;
            // Areas are parsed with Czech formatting, where the comma is the decimal separator, so
            // "12,5" gives 12.5. Text that does not parse leaves the field null.
            if (decimal.TryParse(this.txtUzitnaPlochCelkem.Text, NumberStyles.Any, CultureInfo.GetCultureInfo("cs-CZ"), out deci))
                entity.UzitnaPlochaCelkem = deci;

            // Výměra pozemku
            if (decimal.TryParse(this.txtVymeraPozemku.Text, NumberStyles.Any, CultureInfo.GetCultureInfo("cs-CZ"), out deci))
                entity.VymeraPozemku = deci;

            // Počet bytových jednotek
            int num;
            // Whole numbers are parsed with the current culture; a decimal such as "3,5" fails and
            // leaves the field null.
            if (int.TryParse(this.txtPocetBytovychJednotiek.Text, out num))
                entity.PocetBytovychJednotek = num;

            // Zastavená plocha celkem
            if (int.TryParse(this.txtZastavenaPlochaCelkem.Text, out num))
                entity.ZastavenaPlochaCelkem = num;

            if (!String.IsNullOrEmpty(tbReasonCode.Text))
            {
                entity.ReasonCode = tbReasonCode.Text;
            }

            if (!String.IsNullOrEmpty(tbCisloPojistneSmlouvy.Text))
            {
                entity.CisloSmlouvy = tbCisloPojistneSmlouvy.Text;
            }

            // Assigned unconditionally, so the rank always reflects the current selection.
            entity.ZastPravoPoradi = this.ddlDrivejsiPoradi.SelectedValue;
        }

        private static void ClearEntity(ref Nemovitost entity)
        {
            // Only the fields that GetData writes are reset; the entity's other properties stay as
            // they were.
            entity.ListyVlastnictvi = new System.Collections.Generic.List<NemovitostDetail>();
            entity.UzitnaPlochaCelkem = null;
            entity.VymeraPozemku = null;
            entity.PocetBytovychJednotek = null;
            entity.ZastavenaPlochaCelkem = null;
            entity.ReasonCode = null;
            entity.CisloSmlouvy = null;
            entity.ZastPravoPoradi = null;
        }

        #endregion
    }
}
