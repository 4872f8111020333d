/*
 * Shows one account-based financial security record beside its previous version, using
 * HistoryTextBox controls that each hold an actual and a history value. Page_Load fills the yes/no
 * syndicated-financing list on the first request only. The owner then calls Bind with the current
 * entity and an optional older one. Bind fills the actual values first and, only when an old
 * entity is given, the matching history values.
 */
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.Web.UI;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_Ucet_BU_TU : KZ_H_AppUserControl<FinancniZajisteniUcet>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Items are added only on the first request; on postbacks the list keeps them through
            // view state, and refilling would clear the current selection.
            if (!IsPostBack)
            {
                SetScreenMode();
                FillDdl();
            }
        }

        private void SetScreenMode()
        {
        }


        /// <summary>
        /// Metoda volba pro naplneni DropDownListu
        /// </summary>
        private void FillDdl()
        {
            // Clearing first keeps the list at exactly two items if FillDdl runs more than once.
            ddlSyndikovaneFinancovani.Items.Clear();
            // The values N and Y are the ones Bind writes to SelectedValue, so the two places must
            // change together.
            ddlSyndikovaneFinancovani.Items.Add(new ListItem() {Text = "Ne", Value = "N"});
            ddlSyndikovaneFinancovani.Items.Add(new ListItem() {Text = "Ano", Value = "Y"});
        }


        /// <summary>
        /// Uživatel provedl akci v popup okně pro výběr partnera (uzavřel ho, nebo vybral partnera)
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
        }

        /// <summary>
        /// Naplní control hodnotami akt. a předchozích hodnot
        /// </summary>
        /// <param name="actualEntity">aktuální hodnota</param>
        /// <param name="oldEntity">předchozí hodnota</param>
        public override void Bind(FinancniZajisteniUcet actualEntity, FinancniZajisteniUcet oldEntity)
        {
            ddlTypBanky.ActualValue = actualEntity.TypBanky.ToString();
            // The bank comes from a different property depending on the bank type: id 205 reads
            // VydavajiciBankaPartner and any other id reads VydavajiciBanka. TypBankyId is read
            // through .Value, so it must have a value.
            if (actualEntity.TypBankyId.Value != 205)
            {
                ddlBanka.ActualValue = actualEntity.VydavajiciBanka.ToString();

            }
            else
            {
                ddlBanka.ActualValue = actualEntity.VydavajiciBankaPartner.ToString();
            }
            txtCisloUctu.ActualValue = actualEntity.CisloUctu.ToString();
            txtCastka.ActualValue = actualEntity.Castka.ToString();
            // Syndicated financing has no history value; only the current flag is shown, as Y for
            // true and N for false.
            ddlSyndikovaneFinancovani.SelectedValue = (actualEntity.SyndikovaneFinancovani) ? "Y" : "N";
            // With no currency, the currency box is left unset rather than given an empty string.
            if (actualEntity.Mena != null)
            {
                ddlMena.ActualValue = actualEntity.Mena.ToString();
            }
            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();

            // Without a previous version the history values are not touched, and the same
            // bank-type rule applies to the old entity below.
            if (!ReferenceEquals(oldEntity, null))
            {
                ddlTypBanky.HistoryValue = oldEntity.TypBanky.ToString();
                if (oldEntity.TypBankyId.Value != 205)
                {
                    ddlBanka.HistoryValue = oldEntity.VydavajiciBanka.ToString();
                }
                else
                {
                    ddlBanka.HistoryValue = oldEntity.VydavajiciBankaPartner.ToString();
                }
                txtCisloUctu.HistoryValue = oldEntity.CisloUctu.ToString();
                txtCastka.HistoryValue = oldEntity.Castka.ToString();
                if (oldEntity.Mena != null)
                {
                    ddlMena.HistoryValue = oldEntity.Mena.ToString();
                }
                   
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
            }

        }
    }
}
