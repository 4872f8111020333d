/*
 * Maps the insurance filter between the panel's inputs and a ZajisteniFiltr: surname, first name,
 * RCICO, policy number and insurer. Bind ignores its entity and only fills ddlPojistovna from the
 * insurer code list, so it has to run before BindFiltr can select a saved insurer. GetData reads
 * every input back, turning empty text into null.
 */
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

using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_Pojisteni : KZ_Filtr_AppUserControl<Pojisteni>
    {
        #region Abstraktni vlastnosti
        public override string Subsystem { get { throw new NotImplementedException(); } }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        { }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        public override void Bind(Pojisteni entity)
        {
            // Id is the posted value that GetData converts into PojisteniPojistovnaId.
            ddlPojistovna.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Pojistovny>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
            ddlPojistovna.DataValueField = "Id";
            ddlPojistovna.DataTextField = "DisplayField";
            ddlPojistovna.DataBind();
        }

        public void BindFiltr(ZajisteniFiltr filtr)
        {
            tbPrijmeni.Text = filtr.Prijmeni;
            tbJmeno.Text = filtr.Jmeno;
            tbRCICO.Text = filtr.RCICO;
            tbCisloPojistky.Text = filtr.PojisteniCisloSmlouvy;
            // When no insurer id was saved, the dropdown keeps its current selection.
            if (filtr.PojisteniPojistovnaId != null) SelectCiselnikDdlValue<Ciselnik_Pojistovny>(ddlPojistovna, filtr.PojisteniPojistovnaId.Value);
        }

        public override void GetData(ref ZajisteniFiltr filtr)
        {

            // Each empty box overwrites its criterion with null, so a cleared box removes an
            // earlier value from filtr.
            filtr.Prijmeni = tbPrijmeni.Text == "" ? null : tbPrijmeni.Text;
            filtr.Jmeno = tbJmeno.Text == "" ? null : tbJmeno.Text;
            filtr.RCICO = tbRCICO.Text == "" ? null : tbRCICO.Text;;
            filtr.PojisteniCisloSmlouvy = tbCisloPojistky.Text == "" ? null : tbCisloPojistky.Text;

            // Both an empty value and the not-selected item id clear PojisteniPojistovnaId;
            // otherwise the Id string is converted, e.g. "5" becomes 5.
            if (!String.IsNullOrEmpty(ddlPojistovna.SelectedValue) && String.Compare(ddlPojistovna.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
                filtr.PojisteniPojistovnaId = Convert.ToInt64(ddlPojistovna.SelectedValue);
            else
                filtr.PojisteniPojistovnaId = null;
        }


        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref Pojisteni entity)
        {
            throw new NotImplementedException();
        }
    }
}
