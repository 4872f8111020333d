/*
 * Shows a financial guarantee read-only, with each value of the current entity and, when given, of
 * an older entity side by side in history text boxes. Bind(actual, old) does all the work, and the
 * one-argument Bind passes null so only current values appear. The remaining members return fixed
 * results or do nothing, so nothing is read back from the controls into the entity.
 */
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_H_Detail_Zaruka_Financni : KZ_H_AppUserControl<FinancniZaruka>, IKZControl
  {
    public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typZajisteni, SkupinyZajisteni skupina)
    {

    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    public override void Bind(FinancniZaruka actualEntity, FinancniZaruka oldEntity)
    {
      // Issuer ID and name are filled only when a partner is attached; otherwise this method
      // leaves those boxes untouched.
      if (actualEntity.VystavcePartner != null)
      {
        txtVystavceIC.ActualValue = actualEntity.VystavcePartner.IcoRc;
        txtVystavceNazev.ActualValue = actualEntity.VystavcePartner.ToString();

        dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
        dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();

      }

      // Amount, rating and limit amounts are written with plain ToString() and no explicit format,
      // so their text follows the current culture.
      txtCastka.ActualValue = actualEntity.Castka.ToString();

      if (!ReferenceEquals(actualEntity.Mena, null))
      {
        ddlMena.ActualValue = actualEntity.Mena.ToString();
      }
      txtCustomerRating.ActualValue = actualEntity.CustomerRatingVystavce.ToString();

      // The null-conditional operator with ?? "" turns a missing value into an empty box instead
      // of throwing.
      ddlLimitZavazkuVystavce.ActualValue = actualEntity.LimitZavazkuVystavce?.ToString() ?? "";
      txtCastkaLimitu.ActualValue = actualEntity.CastkaLimituVystavce.ToString();

      // Both limit currency boxes take the guarantee's own Mena, so they always show the same
      // currency as ddlMena.
      ddlCastkaLimitu_Mena.ActualValue = actualEntity.Mena?.ToString() ?? "";



      ddlLimitZavazkuZemeVystavce.ActualValue = actualEntity.LimitZavazkuZemeVystavce?.ToString() ?? "";
      txtCastkaLimituZeme.ActualValue = actualEntity.CastkaLimituZavazkuZemeVystavce.ToString();
      ddlCastkaLimituZeme_Mena.ActualValue = actualEntity.Mena?.ToString() ?? "";



      // The contract dates are assigned here for every entity, whether or not a partner exists.
      dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
      dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();

      // History values are set only when an old entity is supplied; with null, every HistoryValue
      // keeps what it held before.
      if (!ReferenceEquals(oldEntity, null))
      {
        // The same partner check as for the current values applies, so the issuer history stays
        // unset when the old entity had no partner.
        if (oldEntity.VystavcePartner != null)
        {
          txtVystavceIC.HistoryValue = oldEntity.VystavcePartner.IcoRc;
          txtVystavceNazev.HistoryValue = oldEntity.VystavcePartner.ToString();

          dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
          dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();

        }
        txtCastka.HistoryValue = oldEntity.Castka.ToString();
        ddlMena.HistoryValue = oldEntity.Mena?.ToString() ?? "";


        txtCustomerRating.HistoryValue = oldEntity.CustomerRatingVystavce.ToString();

        ddlLimitZavazkuVystavce.HistoryValue = oldEntity.LimitZavazkuVystavce?.ToString() ?? "";
        txtCastkaLimitu.HistoryValue = oldEntity.CastkaLimituVystavce.ToString();

        ddlCastkaLimitu_Mena.HistoryValue = oldEntity.Mena?.ToString() ?? "";



        ddlLimitZavazkuZemeVystavce.HistoryValue = oldEntity.LimitZavazkuZemeVystavce?.ToString() ?? "";
        txtCastkaLimituZeme.HistoryValue = oldEntity.CastkaLimituZavazkuZemeVystavce.ToString();
        ddlCastkaLimituZeme_Mena.HistoryValue = oldEntity.Mena?.ToString() ?? "";



        dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
        dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
      }
    }

    /// <summary>
    /// Binds current values only; the null old entity makes Bind skip the whole history branch.
    /// </summary>
    public override void Bind(FinancniZaruka entity)
    {
      Bind(entity, null);
    }

    public override bool Validate()
    {
      return true;
    }

    public override string Subsystem => "KartaZajisteni";

    protected override AppUrlParameters GetCurrentReturnUrl()
    {
      return null;
    }

    public override void GetData(ref FinancniZaruka entity)
    {
    }
  }
}
