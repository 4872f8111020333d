/*
 * Routes a financial-collateral entity to one of five child detail editors and manages a shared
 * yes/no drop-down for the registry flag. Bind and GetData each get a KZ_ControlType from the
 * entity's group and type ids through ControlTypeHelper. They then cast the entity to the subtype
 * for that control type and hand it to the matching child, while reading or writing the shared
 * drop-down. ShowControlsBy chooses which child is shown, and SetScreenMode passes one mode to
 * every child. SetZapsanoVRegistruVisiblity controls the panel around the drop-down, and GetData
 * writes the drop-down value only while that panel is visible.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;

using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_FinancniZajisteni : KZ_AppUserControl<NORSATIX.Isor.KartaZajisteni.Data.Zajisteni>
    {
        /// <summary>
        /// The yes/no items are bound only on the first request, so a postback does not rebind the
        /// list over the user's selection.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!this.IsPostBack)
            {
                BindCiselniky();
            }
        }

        /// <summary>
        /// Each child's visibility is its own equality test. A child is shown only when typControlu
        /// equals its value, and any other control type hides all five.
        /// </summary>
        public void ShowControlsBy(KZ_ControlType typControlu)
        {
            KZ_Detail_FinancniZajisteni_Ucet_BU_TU.Visible = typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU;
            KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.Visible = typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku;
            KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.Visible = typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList;
            KZ_Detail_FinancniZajisteni_CennePapiry.Visible = typControlu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry;
            KZ_Detail_FinancniZajisteni_Ostatni.Visible = typControlu == KZ_ControlType.FinancniZajisteni_Ostatni;
        }

        /// <summary>
        /// The mode reaches every child whether or not it is visible. The inherited overload
        /// applies it to the shared drop-down.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            KZ_Detail_FinancniZajisteni_Ucet_BU_TU.SetScreenMode(screenMode);
            KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.SetScreenMode(screenMode);
            KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.SetScreenMode(screenMode);
            KZ_Detail_FinancniZajisteni_CennePapiry.SetScreenMode(screenMode);
            KZ_Detail_FinancniZajisteni_Ostatni.SetScreenMode(screenMode);
            SetScreenMode(this.ddlZapsanoVRegistru, screenMode);
        }

        /// <summary>
        /// SkupinaZajisteniId and TypZajisteniId must have values, because .Value on an empty
        /// nullable throws. The entity must also be the subtype for the resolved branch, or the
        /// direct cast throws. If the resolved type is none of the five, nothing is bound. The
        /// drop-down selection comes from the entity whether or not its panel is visible.
        /// </summary>
        public override void Bind(Data.Zajisteni entity)
        {
            KZ_ControlType controlType = ControlTypeHelper.GetControlTypeBySkupinaATyp(
                (SkupinyZajisteni)entity.SkupinaZajisteniId.Value,
                (SkupinyZajisteni_Typy)entity.TypZajisteniId.Value);

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU)
            {
                KZ_Detail_FinancniZajisteni_Ucet_BU_TU.Bind((FinancniZajisteniUcet)entity);
                SelectYesNoValue(ddlZapsanoVRegistru.Items, ((FinancniZajisteniUcet)entity).ZapsanoVRegistru);
            }

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku)
            {
                KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.Bind((FinancniZajisteniUcet)entity);
                SelectYesNoValue(ddlZapsanoVRegistru.Items, ((FinancniZajisteniUcet)entity).ZapsanoVRegistru);
            }

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList)
            {
                KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.Bind((FinancniZajisteniCennePapiry)entity);
                SelectYesNoValue(ddlZapsanoVRegistru.Items, ((FinancniZajisteniCennePapiry)entity).ZapsanoVRegistru);
            }

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry)
            {
                KZ_Detail_FinancniZajisteni_CennePapiry.Bind((FinancniZajisteniCennePapiry)entity);
                SelectYesNoValue(ddlZapsanoVRegistru.Items, ((FinancniZajisteniCennePapiry)entity).ZapsanoVRegistru);

            }

            if (controlType == KZ_ControlType.FinancniZajisteni_Ostatni)
            {
                KZ_Detail_FinancniZajisteni_Ostatni.Bind((OstatniZajisteni)entity);
                SelectYesNoValue(ddlZapsanoVRegistru.Items, ((OstatniZajisteni)entity).ZapsanoVRegistru);
            }
        }
        /// <summary>
        /// This mirrors Bind: it resolves the same control type, casts the entity and lets the
        /// matching child fill it through ref e. A control type outside the five leaves the entity
        /// untouched.
        /// </summary>
        public override void GetData(ref Data.Zajisteni entity)
        {
            KZ_ControlType controlType = ControlTypeHelper.GetControlTypeBySkupinaATyp(
                    (SkupinyZajisteni)(entity.SkupinaZajisteniId.Value),
                    (SkupinyZajisteni_Typy)entity.TypZajisteniId.Value);

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU)
            {
                FinancniZajisteniUcet e = (FinancniZajisteniUcet)entity;
                KZ_Detail_FinancniZajisteni_Ucet_BU_TU.GetData(ref e);


                // The flag is written only when the panel is visible and a value is chosen. If the
                // panel is hidden, the entity keeps whatever ZapsanoVRegistru the child's GetData
                // left. For example, a hidden panel with "1" selected changes nothing.
                if (pZapsanoVRegistru.Visible)
                {
                    if (ddlZapsanoVRegistru.SelectedValue != string.Empty)
                    {
                        e.ZapsanoVRegistru = Convert.ToInt32(ddlZapsanoVRegistru.SelectedValue);
                    }
                }

            }

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku)
            {
                FinancniZajisteniUcet e = (FinancniZajisteniUcet)entity;
                KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.GetData(ref e);


                if (pZapsanoVRegistru.Visible)
                {
                    if (ddlZapsanoVRegistru.SelectedValue != string.Empty)
                    {
                        e.ZapsanoVRegistru = Convert.ToInt32(ddlZapsanoVRegistru.SelectedValue);
                    }
                }

            }

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList)
            {
                FinancniZajisteniCennePapiry e = (FinancniZajisteniCennePapiry)entity;
                KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList.GetData(ref e);

                if (pZapsanoVRegistru.Visible)
                {
                    if (ddlZapsanoVRegistru.SelectedValue != string.Empty)
                    {
                        e.ZapsanoVRegistru = Convert.ToInt32(ddlZapsanoVRegistru.SelectedValue);
                    }
                }
            }

            if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry)
            {
                FinancniZajisteniCennePapiry e = (FinancniZajisteniCennePapiry)entity;
                KZ_Detail_FinancniZajisteni_CennePapiry.GetData(ref e);

                if (pZapsanoVRegistru.Visible)
                {
                    if (ddlZapsanoVRegistru.SelectedValue != string.Empty)
                    {
                        e.ZapsanoVRegistru = Convert.ToInt32(ddlZapsanoVRegistru.SelectedValue);
                    }
                }
            }

            if (controlType == KZ_ControlType.FinancniZajisteni_Ostatni)
            {
                OstatniZajisteni e = (OstatniZajisteni)entity;
                KZ_Detail_FinancniZajisteni_Ostatni.GetData(ref e);
                if (pZapsanoVRegistru.Visible)
                {
                    if (ddlZapsanoVRegistru.SelectedValue != string.Empty)
                    {
                        e.ZapsanoVRegistru = Convert.ToInt32(ddlZapsanoVRegistru.SelectedValue);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for the five listed financial types and true for every other type. So for
        /// those five, the panel and the registry-flag save are both switched off.
        /// </summary>
        private bool IsZapsanoVRegistruNeeded(SkupinyZajisteni_Typy typZajisteni)
        {
            switch (typZajisteni)
            {
                case SkupinyZajisteni_Typy.FinancniZajisteni_FinancniZajisteniUcet_BU_TU:
                case SkupinyZajisteni_Typy.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku:
                case SkupinyZajisteni_Typy.FinancniZajisteni_FinancniZajisteniCennePapiry:
                case SkupinyZajisteni_Typy.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList:
                case SkupinyZajisteni_Typy.FinancniZajisteni_Ostatni:
                    return false;
                default:
                    return true;
            }
        }


        /// <summary>
        /// Nastavi viditelnost controlu pZapsanoVRegistru
        /// </summary>
        public void SetZapsanoVRegistruVisiblity(SkupinyZajisteni_Typy typZajisteni)
        {
            // Visibility set here later decides whether GetData saves the flag. Update() refreshes
            // the UpdatePanel region so the change reaches the browser on a partial postback.
            pZapsanoVRegistru.Visible = IsZapsanoVRegistruNeeded(typZajisteni);
            this.UpdatePanel1.Update();
        }

        public override void BindCiselniky()
        {
            // Fills the shared drop-down with the yes/no items that SelectYesNoValue and
            // Convert.ToInt32 in GetData expect.
            BindYesNoList(ddlZapsanoVRegistru);
        }
    }
}
