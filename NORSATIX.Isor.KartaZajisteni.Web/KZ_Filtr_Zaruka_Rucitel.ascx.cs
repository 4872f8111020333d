/*
 * Holds the guarantor search fields of a security filter: surname, first name, the RCICO text and
 * a right chosen from the Ciselnik_Pravo code list. Bind ignores its Ruceni argument and only
 * loads the drop-down from the database, so it has to run before BindFiltr can select a stored
 * right. GetData copies the fields into a ZajisteniFiltr, and BindFiltr copies them back into the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Filtr_Zaruka_Rucitel : KZ_Filtr_AppUserControl<Ruceni>
    {
        protected Label lblPrijmeni;
        protected Label lblJmeno;
        protected Label lblRCICO;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbRCICO;
        protected Label lblPravo;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlPravo;

        public override string Subsystem
        {
            get { throw new System.NotImplementedException(); }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        public override void Bind(Ruceni entity)
        {
            // Loads the list in the control's CodeLanguage, with Id as the item value and
            // DisplayField as the item text. GetData later parses the selected value back to a
            // long.
            ddlPravo.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Pravo>(Db.GetConnectionDB(), null, null, "", true, this.CodeLanguage);
            ddlPravo.DataValueField = "Id";
            ddlPravo.DataTextField = "DisplayField";
            ddlPravo.DataBind();
        }

        public override void GetData(ref ZajisteniFiltr filtr)
        {
            // Only an exact empty string is stored as null. Text made of spaces passes through
            // unchanged.
            filtr.Prijmeni = tbPrijmeni.Text == "" ? null : tbPrijmeni.Text;
            filtr.Jmeno = tbJmeno.Text == "" ? null : tbJmeno.Text;
            filtr.RCICO = tbRCICO.Text == "" ? null : tbRCICO.Text;

            // An empty selection and the not-selected placeholder both give a null id. For
            // example, a selected value of "5" gives 5. Convert.ToInt64 throws on any other
            // non-numeric value.
            if (!String.IsNullOrEmpty(ddlPravo.SelectedValue) && String.Compare(ddlPravo.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
            {
                filtr.RucitelPravoId = Convert.ToInt64(ddlPravo.SelectedValue);
            }
            else
            {
                filtr.RucitelPravoId = null;
            }
        }

        public void BindFiltr(ZajisteniFiltr filtr)
        {
            tbPrijmeni.Text = filtr.Prijmeni;
            tbJmeno.Text = filtr.Jmeno;
            tbRCICO.Text = filtr.RCICO;

            // A null id leaves the drop-down's current selection as it is rather than resetting
            // it.
            if (filtr.RucitelPravoId != null)
            {
                this.SelectCiselnikDdlValue<Ciselnik_Pravo>(ddlPravo, filtr.RucitelPravoId.GetValueOrDefault());
            }
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref Ruceni entity)
        {
            throw new NotImplementedException();
        }
    }
}
