/*
 * Holds the state-institution search fields: the state text and guarantor type of the plain
 * state-guarantee filter, plus the institution's name and IC. Bind ignores its StatniZaruka
 * argument and fills the Ciselnik_TypRucitele drop-down from the database, which BindFiltr needs
 * before it can select a stored type. GetData writes all four values into ZajisteniFiltr, turning
 * empty text into null, and BindFiltr copies them back. The state and type go to the same filter
 * properties that the plain state-guarantee filter uses.
 */
using System;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Filtr_Zaruka_StatniInstituce : KZ_Filtr_AppUserControl<StatniZaruka>
    {
        protected Label lblTypRucitele;
        protected Label lblStat;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypRucitele;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbStat;
        protected Label lblStatInstituceNazev;
        protected Label lblStatInstituceIC;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbStatInstituceNazev;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbStatInstituceIC;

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

        public override void Bind(StatniZaruka entity)
        {
            // Loads the list in the control's CodeLanguage, with Id as the item value and
            // DisplayField as the item text. GetData reads that value back as a long.
            ddlTypRucitele.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_TypRucitele>(Db.GetConnectionDB(), null, null, "", true, this.CodeLanguage);
            ddlTypRucitele.DataValueField = "Id";
            ddlTypRucitele.DataTextField = "DisplayField";
            ddlTypRucitele.DataBind();
        }

        public override void GetData(ref ZajisteniFiltr filtr)
        {
            // An exact empty string becomes null, while any other text, including spaces, is
            // passed on unchanged. The same rule applies to the institution name and IC below.
            filtr.StatniZarukaStat = tbStat.Text == "" ? null : tbStat.Text;
            filtr.StatniInstituceNazev = tbStatInstituceNazev.Text == "" ? null : tbStatInstituceNazev.Text;
            filtr.StatniInstituceIC = tbStatInstituceIC.Text == "" ? null : tbStatInstituceIC.Text;

            // An empty selection or the not-selected placeholder gives a null type id. For
            // example, "7" gives 7. Convert.ToInt64 throws on any non-numeric value.
            if (!String.IsNullOrEmpty(ddlTypRucitele.SelectedValue) && String.Compare(ddlTypRucitele.SelectedValue, ZakladniEntita.cNotSelectedItemIdString) != 0)
            {
                filtr.StatniZarukaTypRuciteleId = Convert.ToInt64(ddlTypRucitele.SelectedValue);
            }
            else
            {
                filtr.StatniZarukaTypRuciteleId = null;
            }
        }

        public void BindFiltr(ZajisteniFiltr filtr)
        {
            // The three text values are copied as they are, so nulls in the filter are assigned
            // directly to Text.
            tbStat.Text = filtr.StatniZarukaStat;
            tbStatInstituceNazev.Text = filtr.StatniInstituceNazev;
            tbStatInstituceIC.Text = filtr.StatniInstituceIC;

            // A null type id leaves the drop-down's selection untouched instead of resetting it.
            if (filtr.StatniZarukaTypRuciteleId != null)
            {
                this.SelectCiselnikDdlValue<Ciselnik_TypRucitele>(ddlTypRucitele, filtr.StatniZarukaTypRuciteleId.GetValueOrDefault());
            }
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref StatniZaruka entity)
        {
            throw new NotImplementedException();
        }

        public override void BindCiselniky()
        {
            throw new NotImplementedException();
        }
    }
}
