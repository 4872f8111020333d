/*
 * Hosts the financial-collateral detail panels, shows only the one that matches a control type,
 * then binds the current and older collateral entity into the visible panel. ShowControlsBy must
 * run before Bind, because Bind chooses the financial panels by their Visible flag. The panel for
 * other collateral is the exception: it is chosen again from the entity's group and type ids. The
 * entity must be of the subtype that the chosen panel expects, or its cast throws.
 */
using System;
using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni : KZ_H_AppUserControl<Zajisteni>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each panel is shown only when the type equals its own control type, so at most one is
        /// visible, and a type that matches none of them hides them all.
        /// </summary>
        public void ShowControlsBy(Core.KZ_ControlType typControlu)
        {
            KZ_Detail_FinancniZajisteni_Ucet_BU_TU.Visible = (typControlu == Core.KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU);
            KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.Visible = (typControlu == Core.KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku);
            KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.Visible = (typControlu == Core.KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList);
            KZ_Detail_FinancniZajisteni_CennePapiry.Visible = (typControlu == Core.KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry);
            KZ_Detail_Ostatni.Visible = (typControlu == Core.KZ_ControlType.OstatniZajisteni);
        }

        /// <summary>
        /// Hidden panels are skipped, so only the panel that ShowControlsBy chose receives the cast
        /// entities; oldEntity goes through the same cast as actualEntity.
        /// </summary>
        public override void Bind(Zajisteni actualEntity, Zajisteni oldEntity)
        {
            if (KZ_Detail_FinancniZajisteni_Ucet_BU_TU.Visible)
            {
                KZ_Detail_FinancniZajisteni_Ucet_BU_TU.Bind((FinancniZajisteniUcet)actualEntity, (FinancniZajisteniUcet)oldEntity);
            }

            if (KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.Visible)
            {
                KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.Bind((FinancniZajisteniUcet)actualEntity, (FinancniZajisteniUcet)oldEntity);
            }

            if (KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.Visible)
            {
                KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.Bind((FinancniZajisteniCennePapiry)actualEntity, (FinancniZajisteniCennePapiry)oldEntity);
            }

            if (KZ_Detail_FinancniZajisteni_CennePapiry.Visible)
            {
                KZ_Detail_FinancniZajisteni_CennePapiry.Bind((FinancniZajisteniCennePapiry)actualEntity, (FinancniZajisteniCennePapiry)oldEntity);
            }

            // The control type is worked out again from SkupinaZajisteniId and TypZajisteniId
            // instead of from visibility, and TypZajisteniId must hold a value because .Value is
            // read.
            var typZajisteni = Core.ControlTypeHelper.GetControlTypeBySkupinaATyp((SkupinyZajisteni)actualEntity.SkupinaZajisteniId, (SkupinyZajisteni_Typy?)actualEntity.TypZajisteniId.Value);
            if (typZajisteni == Core.KZ_ControlType.OstatniZajisteni)
            {
                KZ_Detail_Ostatni.Bind((OstatniZajisteni)actualEntity, (OstatniZajisteni)oldEntity);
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
    }
}
