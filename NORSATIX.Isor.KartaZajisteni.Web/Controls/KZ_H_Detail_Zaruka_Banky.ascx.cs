/*
 * Shows a bank guarantee with change history. Bind writes each property of the current entity as
 * text into the ActualValue of a HistoryTextBox. When an older entity is supplied, Bind writes the
 * same properties into each box's HistoryValue, so every box carries both versions. The issuing
 * bank box draws from one of two properties, chosen by TypBankyId.
 * PerformActionAfterControlTypeSelection makes the placeholder with the issuing bank country limit
 * fields visible for every guarantee type except Bankovni_zaruka_ostatni.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Data;
using CommonSkupinyZajisteni = NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni;
using CommonTypZajisteniId = NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy;
using NORSATIX.Isor.KartaZajisteni.Web.Core;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_H_Detail_Zaruka_Banky : KZ_H_AppUserControl<BankovniZaruka>, IKZControl
    {
        protected Label lblTypBanky;
        protected Label lblVydavajiciBanka;
        /// <summary>
        /// Fields whose names begin with ddl, txt or dt are all HistoryTextBox instances, so each
        /// one is filled as text through ActualValue and HistoryValue.
        /// </summary>
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlTypBanky;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlBanka;
        protected Label lblCastka;
        protected Label lblMena;
        protected Label lblCustomerRating;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastka;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlMena;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCustomerRating;
        protected Label lblLimitZavazkuVystavujiciBanky;
        protected Label lblCastkaLimituBanky;
        protected Label lblCastkaLimituBanky_Mena;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlLimitZavazkuVystavujiciBanky;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastkaLimituBanky;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlCastkaLimituBanky_Mena;
        protected PlaceHolder phZemeVystavujiciBanky;
        protected Label lblLimitZavazkuZemeVystavujiciBanky;
        protected Label lblCastkaLimituBankyZeme;
        protected Label lblCastkaLimituBankyZeme_Mena;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlLimitZavazkuZemeVystavujiciBanky;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastkaLimituBankyZeme;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlCastkaLimituBankyZeme_Mena;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblContractCreatedResource1;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUkonceniZarucniSmlouvy;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// actualEntity must not be null.
        /// </summary>
        public override void Bind(BankovniZaruka actualEntity, BankovniZaruka oldEntity)
        {
            //Bankovní záruka - Typ banky
            ddlTypBanky.ActualValue = (actualEntity.TypBanky).ToString();
            // With no bank type, ddlBanka is not written and keeps whatever it held before.
            if (actualEntity.TypBankyId != null)
            {
                // The value 205 selects VydavajiciBankaPartner; any other bank type id selects
                // VydavajiciBanka. For example, id 205 displays the partner, and id 206 displays
                // the issuing bank.
                if (actualEntity.TypBankyId != 205)
                    ddlBanka.ActualValue = (actualEntity.VydavajiciBanka).ToString();
                else
                    ddlBanka.ActualValue = (actualEntity.VydavajiciBankaPartner).ToString();
            }
            txtCastka.ActualValue = (actualEntity.Castka).ToString();
            // Without a currency, ddlMena keeps its previous content and the two limit currency
            // fields below are left empty.
            if (actualEntity.Mena != null)
                ddlMena.ActualValue = (actualEntity.Mena).ToString();
            txtCustomerRating.ActualValue = (actualEntity.CustomerRatingVystavujiciBanky).ToString();
            ddlLimitZavazkuVystavujiciBanky.ActualValue = (actualEntity.LimitZavazkuVystavujiciBanky).ToString() ?? "";
            txtCastkaLimituBanky.ActualValue = (actualEntity.CastkaLimituVystavujiciBanky).ToString();
            // The limit currency boxes show the guarantee's own Mena, not a separate limit
            // currency, so all three currency boxes show the same value.
            ddlCastkaLimituBanky_Mena.ActualValue = (actualEntity.Mena)?.ToString() ?? "";
            ddlLimitZavazkuZemeVystavujiciBanky.ActualValue = (actualEntity.LimitZavazkuZemeVystavujiciBanky).ToString() ?? "";
            txtCastkaLimituBankyZeme.ActualValue = (actualEntity.CastkaLimituZavazkuZemeVystavujiciBanky).ToString();
            ddlCastkaLimituBankyZeme_Mena.ActualValue = (actualEntity.Mena)?.ToString() ?? "";
            dtDatumUzavreniZarucniSmlouvy.ActualValue = (actualEntity.DatumUzavreni).ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = (actualEntity.DatumUkonceni).ToString();

            //Stará hodnota pro historii
            if (oldEntity != null)
            {
                // History values are set only when an old entity exists, so the boxes can tell
                // changed fields.
                ddlTypBanky.HistoryValue = (oldEntity.TypBanky).ToString();
                // The old bank value uses the same 205 rule as the current one, so both sides of
                // the history come from the same source property.
                if (oldEntity.TypBankyId != null)
                {
                    if (oldEntity.TypBankyId.Value != 205)
                        ddlBanka.HistoryValue = (oldEntity.VydavajiciBanka).ToString();
                    else
                        ddlBanka.HistoryValue = (oldEntity.VydavajiciBankaPartner).ToString();
                }
                txtCastka.HistoryValue = (oldEntity.Castka).ToString();
                // Unlike the actual value, the old currency is always written, as an empty string
                // when Mena is missing.
                ddlMena.HistoryValue = (oldEntity.Mena)?.ToString() ?? "";
                txtCustomerRating.HistoryValue = (oldEntity.CustomerRatingVystavujiciBanky).ToString();
                ddlLimitZavazkuVystavujiciBanky.HistoryValue = (oldEntity.LimitZavazkuVystavujiciBanky).ToString() ?? "";
                txtCastkaLimituBanky.HistoryValue = (oldEntity.CastkaLimituVystavujiciBanky).ToString();
                ddlCastkaLimituBanky_Mena.HistoryValue = (oldEntity.Mena)?.ToString() ?? "";
                ddlLimitZavazkuZemeVystavujiciBanky.HistoryValue = (oldEntity.LimitZavazkuZemeVystavujiciBanky).ToString() ?? "";
                txtCastkaLimituBankyZeme.HistoryValue = (oldEntity.CastkaLimituZavazkuZemeVystavujiciBanky).ToString();
                ddlCastkaLimituBankyZeme_Mena.HistoryValue = (oldEntity.Mena)?.ToString() ?? "";
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = (oldEntity.DatumUzavreni).ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = (oldEntity.DatumUkonceni).ToString();
            }
        }

        /// <summary>
        /// Only typ drives the switch.
        /// </summary>
        public void PerformActionAfterControlTypeSelection(CommonTypZajisteniId typ, CommonSkupinyZajisteni skupina)
        {
            switch (typ)
            {
                // The seven listed guarantee types make the country limit placeholder visible, and
                // so does the default branch.
                case CommonTypZajisteniId.Bankovni_zaruka_15tid:
                case CommonTypZajisteniId.Bankovni_zaruka_19tid:
                case CommonTypZajisteniId.Bankovni_zaruka_61tid:
                case CommonTypZajisteniId.Bankovni_zaruka_pres_limit:
                case CommonTypZajisteniId.GuaranteeBankStill:
                case CommonTypZajisteniId.GuaranteeForAdvPayBank15tid:
                case CommonTypZajisteniId.GuaranteeForInvestmentBank:
                    {
                        phZemeVystavujiciBanky.Visible = true;
                        break;
                    }
                // Bankovni_zaruka_ostatni leaves Visible untouched, so the placeholder keeps
                // whatever state it had before this call.
                case CommonTypZajisteniId.Bankovni_zaruka_ostatni:
                    {
                        break;
                    }
                default:
                    {
                        phZemeVystavujiciBanky.Visible = true;
                        break;
                    }
            }
        }
    }
}
