/*
 * Drives a bank filter panel in which a bank-type dropdown decides whether the bank is chosen from
 * a code-list dropdown or by typed name and IC. Page_Load binds nothing. Bind loads the type list,
 * selects its first entry and calls ddlTypBanky_SelectedIndexChanged directly, which runs
 * LoadCiselnikBank to set visibility and fill ddlBanka. BindFiltr then restores a saved
 * ZajisteniFiltr, and GetData reads the selections back, both going by the value in ddlTypBanky,
 * so Bind has to run before BindFiltr.
 */
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_FinancniZajisteni_Spoluucast : KZ_Filtr_AppUserControl<FinancniZajisteniUcet>
    {

        #region Abstraktni vlastnosti
        public override string Subsystem { get { throw new NotImplementedException(); } }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        { }

        /// <summary>
        /// Neavizovany shows the typed search fields, and the two listed types show ddlBanka filled
        /// from their own code list. Any other value hides both inputs and clears the list.
        /// </summary>
        protected void LoadCiselnikBank(TypBanky typBanky)
        {
            bool b = typBanky == TypBanky.Neavizovany;
            phBankaSearchField.Visible = b;
            phBankaDropDown.Visible = !b;
            phBankaSearchFieldLabel.Visible = b;
            phBankaDropDownLabel.Visible = !b;

            switch (typBanky)
            {
                case TypBanky.AvizovanaBanka:
                    ddlBanka.DataSource =
                        ZajisteniBll.GetCiselnikList<Ciselnik_Ceske_Banky>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
                    ddlBanka.DataValueField = "Id";
                    ddlBanka.DataTextField = "DisplayField";
                    ddlBanka.DataBind();
                    break;
                case TypBanky.RBG:
                    ddlBanka.DataSource =
                        ZajisteniBll.GetCiselnikList<Ciselnik_Banky_RBG>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
                    ddlBanka.DataValueField = "Id";
                    ddlBanka.DataTextField = "DisplayField";
                    ddlBanka.DataBind();
                    break;
                case TypBanky.Neavizovany:
                    // A null source removes the banks left from the previous type.
                    ddlBanka.DataSource = null;
                    ddlBanka.DataBind();
                    break;
                default:
                    // This overrides the visibility set at the top for values that match no known
                    // type.
                    phBankaSearchField.Visible = phBankaSearchFieldLabel.Visible = phBankaDropDown.Visible = phBankaDropDownLabel.Visible = false;
                    ddlBanka.DataSource = null;
                    ddlBanka.DataBind();
                    break;
            }
        }

        private void BindTypBanky()
        {
            // Id is the posted value that GetData converts and the change handler parses into
            // TypBanky.
            ddlTypBanky.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_TypBanky>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
            ddlTypBanky.DataValueField = "Id";
            ddlTypBanky.DataTextField = "DisplayField";
            ddlTypBanky.DataBind();
        }
        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The entity is not used; this only resets the panel to the first bank type and its bank
        /// list. The handler is called directly because setting SelectedIndex in code raises no
        /// SelectedIndexChanged event.
        /// </summary>
        public override void Bind(FinancniZajisteniUcet entity)
        {
            BindTypBanky();
            ddlTypBanky.SelectedIndex = 0;
            ddlTypBanky_SelectedIndexChanged(ddlTypBanky, null);
        }

        public override void GetData(ref ZajisteniFiltr filtr)
        {
            // An empty value or the not-selected item id gives a null TypBankyId; any other value
            // is converted, e.g. "2" becomes 2.
            if (!String.IsNullOrEmpty(ddlTypBanky.SelectedValue) && String.Compare(ddlTypBanky.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
                filtr.TypBankyId = Convert.ToInt64(ddlTypBanky.SelectedValue);
            else
                filtr.TypBankyId = null;
            // A null TypBankyId already makes the inequality true, so no type is handled like the
            // listed types. BankaName and BankaIC are then left as they were in filtr, and the
            // Neavizovany branch leaves BankaId unchanged.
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

        /// <summary>
        /// Selecting the saved type and running the change handler rebinds ddlBanka before the
        /// saved bank is selected in it. Without a saved type the panel keeps the state Bind left.
        /// </summary>
        public void BindFiltr(ZajisteniFiltr filtr)
        {
            if (filtr.TypBankyId != null)
            {
                SelectCiselnikDdlValue<Ciselnik_TypBanky>(ddlTypBanky, filtr.TypBankyId.Value);
                ddlTypBanky_SelectedIndexChanged(ddlTypBanky, null);
            }
            if (filtr.BankaId != null)
            {
                // int.Parse needs ddlTypBanky to hold a bound selection, which Bind provides.
                // Neavizovany has no case because its criteria come back through the name and IC
                // boxes below.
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

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref FinancniZajisteniUcet entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Also called directly from Bind and BindFiltr with null EventArgs, which this handler
        /// never reads.
        /// </summary>
        protected void ddlTypBanky_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCiselnikBank((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
        }
    }
}
