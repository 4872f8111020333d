/*
 * Fills the header fields of a collateral detail with the current entity's values. When an older
 * entity is also given, its values are set as history values beside them. The field txtNahradila
 * is filled by DejSeznamNahradila, which loads records for an id through
 * ZajisteniBll.Get_Nahradila_Podle_ZajisteniId and joins their KodZajisteni codes, one per line.
 */
using System;
using System.Text;

using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using System.Web.UI.WebControls;
using System.Web;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Hlavicka : KZ_H_AppUserControl<Zajisteni>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetScreenMode();
            }
        }

        private void SetScreenMode()
        {
        }

        public override void Bind(Zajisteni actualEntity, Zajisteni oldEntity)
        {
            // Properties read through ToString must be non-null if they are reference types, or
            // binding throws; SparovanaSKod is assigned as it is and may be null.
            txtEditor.ActualValue = actualEntity.Editoval.ToString();
            txtSparovanaS.ActualValue = actualEntity.SparovanaSKod;
            txtEditovano.ActualValue = actualEntity.DatumEditace.ToString();
            txtStav.ActualValue = actualEntity.StavZajisteni.ToString();
            txtKodZajisteni.ActualValue = actualEntity.KodZajisteni.ToString();
            txtNazev.ActualValue = actualEntity.Nazev.ToString();
            txtPopis.ActualValue = actualEntity.Popis.ToString();
            txtStav.ActualValue = actualEntity.StavZajisteni.ToString();
            txtVerze.ActualValue = actualEntity.CisloVerze.ToString();

            ddlSkupinaZajisteni.ActualValue = actualEntity.SkupinaZajisteni.ToString();
            ddlTypZajisteni.ActualValue = actualEntity.TypZajisteni.ToString();
            ddlUznatelnostBaselII.ActualValue = actualEntity.UznatelnostBasel2.ToString();
            // Each call runs a database lookup, so binding with an old entity as well performs two
            // lookups.
            txtNahradila.ActualValue = DejSeznamNahradila(actualEntity.Id);

            // When oldEntity is null, the HistoryValue properties are not touched, so they keep
            // whatever they held before.
            if (oldEntity != null)
            {
                txtEditor.HistoryValue = oldEntity.Editoval.ToString();
                txtSparovanaS.HistoryValue = oldEntity.SparovanaSKod;
                txtEditovano.HistoryValue = oldEntity.DatumEditace.ToString();
                txtStav.HistoryValue = oldEntity.StavZajisteni.ToString();
                txtKodZajisteni.HistoryValue = oldEntity.KodZajisteni.ToString();
                txtNazev.HistoryValue = oldEntity.Nazev.ToString();
                txtPopis.HistoryValue = oldEntity.Popis.ToString();
                txtStav.HistoryValue = oldEntity.StavZajisteni.ToString();
                txtVerze.HistoryValue = oldEntity.CisloVerze.ToString();

                ddlSkupinaZajisteni.HistoryValue = oldEntity.SkupinaZajisteni.ToString();
                ddlTypZajisteni.HistoryValue = oldEntity.TypZajisteni.ToString();
                ddlUznatelnostBaselII.HistoryValue = oldEntity.UznatelnostBasel2.ToString();
                txtNahradila.HistoryValue = DejSeznamNahradila(oldEntity.Id);
            }
        }

        public override void Bind(Zajisteni entity)
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref Zajisteni entity)
        {
            throw new NotImplementedException();
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Passes the connection from Db.GetConnectionDB and this control's CodeLanguage to the Bll
        /// lookup, then joins the returned codes in list order.
        /// </summary>
        private string DejSeznamNahradila(long id)
        {
            var m_Result = ZajisteniBll.Get_Nahradila_Podle_ZajisteniId(Db.GetConnectionDB(), id, this.CodeLanguage);

            StringBuilder m_Std = new StringBuilder();
            // Each code gets a NewLine in front of it; for example, codes K1 and K2 build NewLine,
            // K1, NewLine, K2.
            for (int i = 0; i < m_Result.Count; i++)
            {
                string kodZajisteni = m_Result[i].KodZajisteni;

                m_Std.AppendFormat("{0}{1}",
                                    Environment.NewLine,
                                    kodZajisteni);
            }

            // An empty result returns string.Empty without calling Substring; otherwise, cutting
            // off the first NewLine turns the example into K1, NewLine, K2.
            if (m_Std.Length > 0)
            {
                return m_Std.ToString().Substring(Environment.NewLine.Length);
            }

            return string.Empty;
        }
    }
}
