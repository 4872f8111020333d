/*
 * Filters bank guarantees by bank. A bank-type dropdown decides whether the user picks a bank from
 * a list or types a name and IC, and GetData copies that choice into a ZajisteniFiltr. Changing
 * the type toggles the placeholders and reloads ddlBanka with the matching code list. For this
 * reason BindFiltr and Bind rebuild the type list and run that handler themselves before any bank
 * is restored.
 */
using System;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Filtr_Zaruka_Banka : KZ_Filtr_AppUserControl<BankovniZaruka>
    {
        /// <summary>
        /// The entity overload writes nothing; only the ZajisteniFiltr overload collects input.
        /// </summary>
        public override void GetData(ref BankovniZaruka entity)
        {
        }

        protected System.Web.UI.WebControls.Label lblTypBanky;
        protected System.Web.UI.WebControls.PlaceHolder phBankaDropDownLabel;
        protected System.Web.UI.WebControls.Label lblBanka;
        protected System.Web.UI.WebControls.PlaceHolder phBankaSearchFieldLabel;
        protected System.Web.UI.WebControls.Label lblBankaNazev;
        protected System.Web.UI.WebControls.Label lblBankaICO;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypBanky;
        protected System.Web.UI.WebControls.PlaceHolder phBankaDropDown;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlBanka;
        protected System.Web.UI.WebControls.PlaceHolder phBankaSearchField;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtNazev;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtIC;

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Bindings
        /// <summary>
        /// Only the two list-backed bank types get items from their own code lists. Any other type
        /// hides ddlBanka and binds it to a null source.
        /// </summary>
        protected void LoadCiselnikBank(TypBanky typBanky)
        {

            switch (typBanky)
            {
                case TypBanky.Ceska_Banka:
                    ddlBanka.Visible = true;
                    ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Ceske_Banky>(Db.GetConnectionDB(), null, null, "", true, this.CodeLanguage);
                    ddlBanka.DataValueField = "Id";
                    ddlBanka.DataTextField = "DisplayField";
                    ddlBanka.DataBind();
                    break;
                case TypBanky.Banka_Ve_Skupine_RBG:
                    ddlBanka.Visible = true;
                    ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Banky_RBG>(Db.GetConnectionDB(), null, null, "", true, this.CodeLanguage);
                    ddlBanka.DataValueField = "Id";
                    ddlBanka.DataTextField = "DisplayField";
                    ddlBanka.DataBind();
                    break;
                default:
                    ddlBanka.Visible = false;
                    ddlBanka.DataSource = null;
                    ddlBanka.DataBind();
                    break;

            }
        }


        public void BindTypBanky()
        {
            // Rebuilt by Bind and BindFiltr on each call, so any earlier selection in the type
            // list is replaced.
            ddlTypBanky.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_TypBanky>(Db.GetConnectionDB(), null, null, "", true, this.CodeLanguage);
            ddlTypBanky.DataValueField = "Id";
            ddlTypBanky.DataTextField = "DisplayField";
            ddlTypBanky.DataBind();


        }


        #endregion
        public override void GetData(ref ZajisteniFiltr filtr)
        {
            // The type id is taken only when the value is non-empty and differs from the
            // not-selected string; otherwise the filter has no type.
            if (!string.IsNullOrEmpty(ddlTypBanky.SelectedValue) && string.Compare(ddlTypBanky.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
            {
                filtr.TypBankyId = Convert.ToInt64(ddlTypBanky.SelectedValue);
            }
            else
            {
                filtr.TypBankyId = null;
            }
            // Type id 205 switches to name/IC search; any other value, null included, reads the
            // bank dropdown. In the 205 branch BankaId keeps whatever the filter held, and in the
            // other branch BankaName and BankaIC do.
            if (filtr.TypBankyId != 205)
            {
                if (!string.IsNullOrEmpty(ddlBanka.SelectedValue) && string.Compare(ddlBanka.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
                {
                    filtr.BankaId = Convert.ToInt64(ddlBanka.SelectedValue);
                }
                else
                {
                    filtr.BankaId = null;
                }
            } else
            {
                // Empty text is stored as null, so an unfilled box adds no condition.
                if (txtNazev.Text != null && txtNazev.Text != "")
                {
                    filtr.BankaName = txtNazev.Text;
                }
                else
                {
                    filtr.BankaName = null;
                }
                if (txtIC.Text != null && txtIC.Text != "")
                {
                    filtr.BankaIC = txtIC.Text;
                }
                else
                {
                    filtr.BankaIC = null;
                }
            }


           
        }

        /// <summary>
        /// Restores a saved filter. After selecting the saved type it calls the change handler, so
        /// the placeholders and ddlBanka items match that type before the saved bank is selected.
        /// </summary>
        public void BindFiltr(ZajisteniFiltr filtr)
        {
            BindTypBanky();
            TypBanky typBanky;
            if (filtr.TypBankyId != null)
            {
                SelectCiselnikDdlValue<Ciselnik_TypBanky>(ddlTypBanky, filtr.TypBankyId.Value);
            }
            ddlTypBanky_SelectedIndexChanged(ddlTypBanky, new System.EventArgs());
            if (filtr.BankaId != null)
            {
                // int.Parse throws if the type dropdown holds no numeric value. For types other
                // than the two list-backed ones, the saved BankaId is not shown.
                typBanky = (TypBanky)int.Parse(ddlTypBanky.SelectedValue);
                switch (typBanky)
                {
                    case TypBanky.Ceska_Banka:
                        SelectCiselnikDdlValue<Ciselnik_Ceske_Banky>(this.ddlBanka, filtr.BankaId.Value);
                        break;
                    case TypBanky.Banka_Ve_Skupine_RBG:
                        SelectCiselnikDdlValue<Ciselnik_Banky_RBG>(this.ddlBanka, filtr.BankaId.Value);
                        break;
                }
            }
            // Name and IC are restored for every type; they are visible only when the search
            // placeholders are shown.
            txtNazev.Text = filtr.BankaName;
            txtIC.Text = filtr.BankaIC;
        }

        public override void Bind(BankovniZaruka entity)
        {
            BindTypBanky();
            // Resets to the first type item. The handler gets null EventArgs, which it never
            // reads.
            ddlTypBanky.SelectedIndex = 0;
            ddlTypBanky_SelectedIndexChanged(ddlTypBanky, null);
        }

        
        protected void ddlTypBanky_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender must be a DropDownList with a numeric value; otherwise the cast yields
            // null or int.Parse throws.
            int TypBankyID = int.Parse((sender as System.Web.UI.WebControls.DropDownList).SelectedValue);
            // A value outside the four listed types leaves placeholder visibility as it was.
            switch (TypBankyID)
            {
                case (int)TypBanky.NEURCENA:
                    phBankaSearchField.Visible = false;
                    phBankaDropDown.Visible = false;
                    phBankaSearchFieldLabel.Visible = false;
                    phBankaDropDownLabel.Visible = false;
                    break;
                case (int)TypBanky.Ostatni_Instituce:
                    phBankaSearchFieldLabel.Visible = true;
                    phBankaSearchField.Visible = true;
                    phBankaDropDown.Visible = false;
                    phBankaDropDownLabel.Visible = false;
                    break;
                case (int)TypBanky.Ceska_Banka:
                case (int)TypBanky.Banka_Ve_Skupine_RBG:
                    phBankaSearchFieldLabel.Visible = false;
                    phBankaSearchField.Visible = false;
                    phBankaDropDown.Visible = true;
                    phBankaDropDownLabel.Visible = true;
                    break;
            }



            // ddlBanka is reloaded for every type, so a bank chosen under the previous type is
            // dropped.
            LoadCiselnikBank((TypBanky)Convert.ToInt32((sender as System.Web.UI.WebControls.DropDownList).SelectedValue));
        }

       


    }
}
