/*
 * Edits a Smenka entity through two child detail controls that share one screen mode.
 * ShowControlsBy decides whether the Kz_detail_smenka child is visible, and Bind fills only the
 * children that are visible at that moment. GetData does not rely on visibility. It derives the
 * control type from the entity's group and type ids, always reads the issuer child, and reads the
 * second child only for Smenka_Avaliste.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Detail_Smenky : KZ_AppUserControl<Smenka>
    {
        protected KZ_Detail_Smenka_Vystavce kz_detail_smenka_vystavce;
        protected KZ_Detail_Smenka Kz_detail_smenka;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                BindCiselniky();
            }
        }

        public void ShowControlsBy(KZ_ControlType typControlu)
        {
            // Bind checks Visible, so this must run before Bind or Kz_detail_smenka is not filled
            // for a Smenka_Avaliste entity.
            Kz_detail_smenka.Visible = (typControlu == KZ_ControlType.Smenka_Avaliste);
        }

        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            Kz_detail_smenka.SetScreenMode(screenMode);
            kz_detail_smenka_vystavce.SetScreenMode(screenMode);
        }

        public override void Bind(Smenka entity)
        {
            if (Kz_detail_smenka.Visible)
            {
                Kz_detail_smenka.Bind(entity);
            }
            if (kz_detail_smenka_vystavce.Visible)
            {
                kz_detail_smenka_vystavce.Bind(entity);
            }
        }

        public override void GetData(ref Smenka entity)
        {
            // Both ids are read through .Value, so the entity must carry a group and a type before
            // GetData is called.
            KZ_ControlType typControlu = ControlTypeHelper.GetControlTypeBySkupinaATyp((SkupinyZajisteni)entity.SkupinaZajisteniId.Value, (SkupinyZajisteni_Typy)entity.TypZajisteniId.Value);
            // Both children receive the same entity by ref. The issuer child writes first, and for
            // Smenka_Avaliste the second child then works on the entity as the first left it.
            kz_detail_smenka_vystavce.GetData(ref entity);
            if (typControlu == KZ_ControlType.Smenka_Avaliste)
            {
                Kz_detail_smenka.GetData(ref entity);
            }
        }

        public override void BindCiselniky()
        {
        }

    }
}
