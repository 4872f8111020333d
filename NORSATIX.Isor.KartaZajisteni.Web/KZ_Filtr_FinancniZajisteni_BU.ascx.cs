/*
 * Drives a bank filter panel in which a bank-type dropdown decides how the bank is chosen: either
 * from a code-list dropdown, or by typed name and IC. Page_Load and
 * ddlTypBanky_SelectedIndexChanged both go through LoadCiselnikBank, which swaps the visible
 * placeholders and rebinds ddlBanka for the current type. BindFiltr copies a saved ZajisteniFiltr
 * into the controls, and GetData reads them back together with the account number. Both take the
 * bank type from ddlTypBanky.SelectedValue, not from the filter.
 */
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System.Web.Security;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_FinancniZajisteni_BU : KZ_Filtr_AppUserControl<FinancniZajisteniUcet>
    {
        #region Abstraktni vlastnosti
        public override string Subsystem { get { throw new NotImplementedException(); } }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the user's selections across postbacks; the
            // bank list is then filled for whichever type the freshly bound list has selected.
            if (!IsPostBack)
            {
                BindTypBanky();
                LoadCiselnikBank((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
            }
        }

        /// <summary>
        /// Neavizovany shows the typed search fields and hides the dropdown, and the two listed
        /// types do the reverse. Any other value falls to the default case, which hides both inputs
        /// and empties the list.
        /// </summary>
        protected void LoadCiselnikBank(TypBanky typBanky)
        {
            bool b = typBanky == TypBanky.Neavizovany;
            phBankaSearchField.Visible = b;
            phBankaSearchFieldLabel.Visible = b;
            phBankaDropDown.Visible = !b;
            phBankaDropDownLabel.Visible = !b;

            switch (typBanky)
            {
                case TypBanky.AvizovanaBanka:
                    ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Ceske_Banky>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
                    ddlBanka.DataValueField = "Id";
                    ddlBanka.DataTextField = "DisplayField";
                    ddlBanka.DataBind();
                    break;
                case TypBanky.RBG:
                    ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Banky_RBG>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
                    ddlBanka.DataValueField = "Id";
                    ddlBanka.DataTextField = "DisplayField";
                    ddlBanka.DataBind();
                    break;
                // Binding a null source removes the banks left from the previously selected type.
                case TypBanky.Neavizovany:
                    ddlBanka.DataSource = null;
                    ddlBanka.DataBind();
                    break;
                default:
                    // This overrides the visibility set above, because for an unknown type neither
                    // input applies.
                    phBankaSearchField.Visible = phBankaSearchFieldLabel.Visible = phBankaDropDown.Visible = phBankaDropDownLabel.Visible = false;
                    ddlBanka.DataSource = null;
                    ddlBanka.DataBind();
                    break;
            }
        }

        /// <summary>
        /// Id is the posted value that the rest of the control parses into TypBanky or converts
        /// into TypBankyId.
        /// </summary>
        private void BindTypBanky()
        {
            ddlTypBanky.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_TypBanky>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
            ddlTypBanky.DataValueField = "Id";
            ddlTypBanky.DataTextField = "DisplayField";
            ddlTypBanky.DataBind();
        }
        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        public override void Bind(FinancniZajisteniUcet entity)
        { }

        /// <summary>
        /// Order matters here: the type list is rebound and the saved type selected, then
        /// LoadCiselnikBank fills ddlBanka for that type, and only then can BankaId be selected in
        /// it. The name and IC texts are restored whatever the type.
        /// </summary>
        public void BindFiltr(ZajisteniFiltr filtr)
        {
            BindTypBanky();
            ddlCisloUctu.Text = filtr.CisloUctu;
            if (filtr.TypBankyId != null) SelectCiselnikDdlValue<Ciselnik_TypBanky>(ddlTypBanky, filtr.TypBankyId.Value);
            // Without a saved type the bank list stays as the first page load left it.
            if (filtr.TypBankyId != null) LoadCiselnikBank((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
            if (filtr.BankaId != null)
            {
                // The type is read back from the dropdown rather than from filtr, so it is the
                // type that SelectCiselnikDdlValue actually selected. Neavizovany has no case
                // because it has no bank list.
                TypBanky tb = (TypBanky)int.Parse(ddlTypBanky.SelectedValue);
                switch (tb)
                {
                    case TypBanky.AvizovanaBanka:
                        SelectCiselnikDdlValue<Ciselnik_Ceske_Banky>(ddlBanka, filtr.BankaId.Value);
                        break;
                    case TypBanky.RBG:
                        SelectCiselnikDdlValue<Ciselnik_Banky_RBG>(ddlBanka, filtr.BankaId.Value);
                        break;
                }
            }
            txtNazev.Text = filtr.BankaName;
            txtIC.Text = filtr.BankaIC;
        }

        /// <summary>
        /// Empty text is stored as null, so clearing a box also clears that criterion in filtr.
        /// </summary>
        public override void GetData(ref ZajisteniFiltr filtr)
        {
            filtr.CisloUctu = ddlCisloUctu.Text == "" ? null : ddlCisloUctu.Text;
            // An empty value or the not-selected item id gives a null TypBankyId; any other value
            // is converted, e.g. "2" becomes 2.
            if (!String.IsNullOrEmpty(ddlTypBanky.SelectedValue) && String.Compare(ddlTypBanky.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
                filtr.TypBankyId = Convert.ToInt64(ddlTypBanky.SelectedValue);
            else
                filtr.TypBankyId = null;
            // With a null TypBankyId the inequality is already true, so the dropdown branch covers
            // both listed types and no type at all. That branch leaves BankaName and BankaIC as
            // they were in filtr, and the else branch leaves BankaId as it was.
            if (filtr.TypBankyId != (Int64)TypBanky.Neavizovany || filtr.TypBankyId == null)
            {
                if (!String.IsNullOrEmpty(ddlBanka.SelectedValue) && String.Compare(ddlBanka.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
                    filtr.BankaId = Convert.ToInt64(ddlBanka.SelectedValue);
                else
                    filtr.BankaId = null;
            }
            else
            {
                if (txtNazev.Text != null && txtNazev.Text != "") filtr.BankaName = txtNazev.Text;
                else filtr.BankaName = null;

                if (txtIC.Text != null && txtIC.Text != "") filtr.BankaIC = txtIC.Text;
                else filtr.BankaIC = null;
            }
        }
        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref FinancniZajisteniUcet entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Rebuilds the bank inputs whenever another bank type is picked.
        /// </summary>
        protected void ddlTypBanky_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCiselnikBank((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
        }
    }
}
