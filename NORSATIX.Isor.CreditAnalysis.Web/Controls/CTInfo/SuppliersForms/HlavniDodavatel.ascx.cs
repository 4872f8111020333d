/*
 * Detail form for one ZadDodavatel record. LoadResources localizes its labels. Bind is called from
 * the Suppliers callback with a parsed id; it loads that record, copies its fields into the boxes
 * and passes the creation and modification data to the embedded RecordInfo control.
 */
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.SuppliersForms
{
    public partial class HlavniDodavatel : CTInfoDetailBase
    {
        #region Resources
        /// <summary>
        /// Localize content.
        /// </summary>
        public override void LoadResources()
        {
            this.lblTitle.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblHlavniDodavatelTitle");
            this.lblIcRc.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblIcRc");
            this.lblKomentar.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblKomentar");
            this.lblKomodita.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblKomodita");
            this.lblMena.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblMena");
            this.lblNakupy.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblNakupy");
            this.lblNazev.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblNazev");
            this.lblPlatPodm.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblPlatPodm");
            this.lblPodil.Text = GetLocalizedString("SuppliersForms_HlavniDodavatel_lblPodil");

            // Base localization runs after this form's own labels are set.
            base.LoadResources();
        }
        #endregion

        public void Bind(long id)
        {
            // When no record matches the id, nothing is assigned, and every field keeps the value
            // it already had.
            ZadDodavatel model = ZadDodavatelBll.GetById(id);
            if (model != null)
            {
                // Values are assigned as stored, nullable numbers included; only Komentar goes to
                // a memo box's Text.
                tbIcRc.Value = model.IcRc;
                tbKomodita.Value = model.Komodita;
                tbMena.Value = model.Mena;
                tbNakupy.Value = model.Nakupy;
                tbNazev.Value = model.Nazev;
                tbPodil.Value = model.Podil;
                tbPlatPodm.Value = model.PlatPodm;
                mbKomentar.Text = model.Komentar;
                // RecordInfo.SetData copies these four values into its created and modified boxes.
                ucRCI.SetData(model.CreatedBy, model.Created, model.ModifiedBy, model.Modified);
            }
        }
    }
}
