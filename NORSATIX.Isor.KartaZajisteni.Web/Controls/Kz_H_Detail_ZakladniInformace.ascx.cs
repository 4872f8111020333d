/*
 * Shows one collateral record in a read-only history view, choosing the detail sub-controls that
 * fit its group and type. Bind maps SkupinaZajisteniId and TypZajisteniId to a KZ_ControlType
 * through ControlTypeHelper, and ShowControlsBy switches on the matching sub-controls. Each
 * visible sub-control is then bound with the current entity and the older one for comparison. If
 * the older record is of another runtime class, it is dropped. If both records share a class but
 * differ in TypZajisteniId, ForceHistoryColors marks every history field in all seven typed detail
 * controls as changed.
 */
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.Web.UI.Controls;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_H_Detail_ZakladniInformace : KZ_H_AppUserControl<Data.Zajisteni>
    {
        #region Formularove prvky (designer)

        protected ShowHidePanel shPanel;
        protected KZ_H_Detail_Nemovitost kz_detail_nemovitost;
        protected KZ_H_Detail_VeciMovite kz_detail_vecimovite;
        protected KZ_H_Detail_Pohledavky kz_detail_pohledavky;
        protected KZ_H_Detail_Pojisteni kz_detail_pojisteni;
        protected KZ_H_Detail_Smenky kz_detail_smenky;
        protected KZ_H_Detail_FinancniZajisteni kz_detail_financnizajisteni;
        protected KZ_H_Detail_Zaruka kz_detail_zaruka;
        protected KZ_H_Detail_ZakladniInformace_Midas_ViewMod kz_detail_zakladniinformace_midas_viewmod;

        #endregion

        #region Pozadavky tridy Page

        #endregion

        #region Udalosti formulare

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Metody, eventhandlery

        /// <summary>
        /// Zobrazi podle typu zajisteni pouze ty smysluplne ovladaci prvky
        /// </summary>
        /// <param name="typControlu"></param>
        public void ShowControlsBy(KZ_ControlType typControlu)
        {
            // Five financial-collateral control types share this one sub-control, which then gets
            // the exact type through ShowControlsBy below.
            kz_detail_financnizajisteni.Visible = (typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry) ||
                                                 (typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList) ||
                                                 (typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU) ||
                                                 (typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku) ||
                                                 (typControlu == KZ_ControlType.FinancniZajisteni_Ostatni);

            kz_detail_nemovitost.Visible = (typControlu == KZ_ControlType.Nemovitost);
            kz_detail_pohledavky.Visible = (typControlu == KZ_ControlType.Pohledavka);
            kz_detail_pojisteni.Visible = (typControlu == KZ_ControlType.Pojisteni);
            kz_detail_smenky.Visible = (typControlu == KZ_ControlType.Smenka_Avaliste) || (typControlu == KZ_ControlType.Smenka_Vystavce);
            kz_detail_vecimovite.Visible = (typControlu == KZ_ControlType.Movitost);

            // Six guarantee types share this sub-control, which is also refined by ShowControlsBy
            // below.
            kz_detail_zaruka.Visible = (typControlu == KZ_ControlType.ZarukaRuceni_BankovniZaruka) ||
                                       (typControlu == KZ_ControlType.ZarukaRuceni_Ruceni) ||
                                       (typControlu == KZ_ControlType.ZarukaRuceni_Spoludluznik) ||
                                       (typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni) ||
                                       (typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona) ||
                                       (typControlu == KZ_ControlType.ZarukaRuceni_FinancniZaruka);

            // These three sub-controls take the type to arrange their own fields, and they are
            // called even when they are hidden.
            kz_detail_financnizajisteni.ShowControlsBy(typControlu);
            kz_detail_zaruka.ShowControlsBy(typControlu);
            kz_detail_smenky.ShowControlsBy(typControlu);
        }

        /// <summary>
        /// Zobrazeni z DB do IV - binduje s podporou historie
        /// </summary>
        public override void Bind(Zajisteni actualEntity, Zajisteni oldEntity)
        {
            KZ_ControlType typControlu = ControlTypeHelper.GetControlTypeBySkupinaATyp(
                (SkupinyZajisteni)actualEntity.SkupinaZajisteniId.Value,
                (SkupinyZajisteni_Typy)actualEntity.TypZajisteniId.Value);

            this.ShowControlsBy(typControlu);

            // ShowControlsBy does not set this block's visibility, and in ASP.NET the Visible
            // getter is also false when any parent is hidden. The block is bound before oldEntity
            // can be dropped, so it receives the older record even when that record is of another
            // class.
            if (kz_detail_zakladniinformace_midas_viewmod.Visible)
            {
                kz_detail_zakladniinformace_midas_viewmod.Bind(actualEntity, oldEntity);
            }

            // Historie neni stejneho typu, takze oldEntity misto changeItemu necham null
            if (!ReferenceEquals(oldEntity, null) && (actualEntity.GetType() != oldEntity.GetType()))
            {
                // A null cast to any class stays null, so dropping oldEntity here keeps the typed
                // casts below from throwing InvalidCastException. It also means the colouring step
                // at the end is skipped whenever the classes differ.
                oldEntity = null;
            }

            // The cast requires actualEntity's runtime class to match the visible control;
            // otherwise it throws.
            if (kz_detail_nemovitost.Visible)
            {
                kz_detail_nemovitost.Bind((Nemovitost)actualEntity, (Nemovitost)oldEntity);
            }

            if (kz_detail_vecimovite.Visible)
            {
                kz_detail_vecimovite.Bind((Movitost)actualEntity, (Movitost)oldEntity);
            }

            if (kz_detail_pohledavky.Visible)
            {
                kz_detail_pohledavky.Bind((Pohledavka)actualEntity, (Pohledavka)oldEntity);
            }

            if (kz_detail_pojisteni.Visible)
            {
                kz_detail_pojisteni.Bind((Pojisteni)actualEntity, (Pojisteni)oldEntity);
            }

            if (kz_detail_smenky.Visible)
            {
                kz_detail_smenky.Bind((Smenka)actualEntity, (Smenka)oldEntity);
            }

            // These two are bound whatever their visibility, and they receive the base Zajisteni
            // type.
            kz_detail_financnizajisteni.Bind(actualEntity, oldEntity);

            kz_detail_zaruka.Bind(actualEntity, oldEntity);

            // Pokud je to zobrezeni v reimu historie, tak se rozsviti podbarveni textboxu pri zmene typu zajisteni
            if (!ReferenceEquals(oldEntity, null))
            {
                // Reached only when both records share a class but have different TypZajisteniId
                // values. All seven typed controls are then coloured, including hidden ones.
                if (actualEntity.TypZajisteniId != oldEntity.TypZajisteniId)
                {
                    ForceHistoryColors(kz_detail_nemovitost);
                    ForceHistoryColors(kz_detail_vecimovite);
                    ForceHistoryColors(kz_detail_pohledavky);
                    ForceHistoryColors(kz_detail_pojisteni);
                    ForceHistoryColors(kz_detail_smenky);
                    ForceHistoryColors(kz_detail_zaruka);
                    ForceHistoryColors(kz_detail_financnizajisteni);
                }
            }
        }

        /// <summary>
        /// U vseho co je pod persistobani nastavi HistoryCss na "historytextbox_actual_difference"
        /// </summary>
        /// <param name="parentControl"></param>
        private void ForceHistoryColors(System.Web.UI.Control parentControl)
        {
            // Walks the whole subtree and forces the difference CSS class on every IHistoryControl
            // it finds; other controls are passed over.
            ForAllControls(parentControl, (control) =>
            {
                IHistoryControl historyControl = control as IHistoryControl;

                if (historyControl != null)
                {
                    historyControl.ForceCss("historytextbox_actual_difference");
                }
            });
        }

        /// <summary>
        /// Z daneho parenta prohleda rekurzivne vsechny jeho potomky a na kazdy z nich zavola danou akci
        /// </summary>
        /// <param name="parentControl"></param>
        /// <param name="a"></param>
        private void ForAllControls(System.Web.UI.Control parentControl, Action<System.Web.UI.Control> a)
        {
            // Depth-first and pre-order: the action runs on a child before on that child's own
            // children, and a control with no children ends the recursion.
            foreach (System.Web.UI.Control child in parentControl.Controls)
            {
                a(child);

                ForAllControls(child, a);
            }
        }

        #endregion
    }
}
