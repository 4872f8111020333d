/*
 * Hosts the detail controls for each kind of guarantee or security and routes a record to the
 * right one. ShowControlsBy picks the visible child from a control type. Bind picks the child to
 * fill from the runtime type of the entity. The two are independent, so the caller must pass a
 * control type that matches the entity for the filled control to be the visible one.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Zaruka : KZ_H_AppUserControl<Zajisteni>
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public void ShowControlsBy(KZ_ControlType typControlu)
        {
            // Each call sets the visibility of all seven children, so at most one is visible; a
            // type matching none of them hides all. The financial guarantee child can be shown,
            // but Bind never fills it.
            ctrlKZ_Detail_Zaruka_Banky.Visible = typControlu == KZ_ControlType.ZarukaRuceni_BankovniZaruka;
            ctrlKZ_Detail_Zaruka_Ruceni.Visible = typControlu == KZ_ControlType.ZarukaRuceni_Ruceni;
            ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona.Visible = typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona;
            ctrlKZ_Detail_Zaruka_StatniZarukaOstatni.Visible = typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni;
            ctrlKZ_Detail_Zaruka_Spoludluznik.Visible = typControlu == KZ_ControlType.ZarukaRuceni_Spoludluznik;
            ctrlKZ_Detail_Ostatni.Visible = typControlu == KZ_ControlType.OstatniZajisteni;
            ctrlKZ_Detail_Zaruka_Financni.Visible = typControlu == KZ_ControlType.ZarukaRuceni_FinancniZaruka;
        }

        /// <summary>
        /// Naplní control hodnotami akt. a předchozích hodnot
        /// </summary>
        /// <param name="actualEntity">aktuální hodnota</param>
        /// <param name="oldEntity">předchozí hodnota</param>
        public override void Bind(Zajisteni actualEntity, Zajisteni oldEntity)
        {
            // These are separate ifs, so each matching type binds its control. oldEntity is cast
            // to the same type: null passes through the cast, but an old entity of another type
            // throws InvalidCastException.
            if (actualEntity is BankovniZaruka)
            {
                ctrlKZ_Detail_Zaruka_Banky.Bind((BankovniZaruka)actualEntity, (BankovniZaruka)oldEntity);
            }
            if (actualEntity is Ruceni)
            {
                ctrlKZ_Detail_Zaruka_Ruceni.Bind((Ruceni)actualEntity, (Ruceni)oldEntity);
            }
            if (actualEntity is StatniZaruka)
            {
                // State guarantees are split by TypZajisteniId between the statutory and the other
                // control; a null id or any other id binds neither.
                if(actualEntity.TypZajisteniId == (int)SkupinyZajisteni_Typy.ZarukaRuceni_StatniZarukyZeZakona && actualEntity.TypZajisteniId.HasValue)
                {
                    ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona.Bind((StatniZaruka)actualEntity, (StatniZaruka)oldEntity);
                }
                if (actualEntity.TypZajisteniId == (int)SkupinyZajisteni_Typy.ZarukaRuceni_StatniZarukyOstatni && actualEntity.TypZajisteniId.HasValue)
                {
                    ctrlKZ_Detail_Zaruka_StatniZarukaOstatni.Bind((StatniZaruka)actualEntity, (StatniZaruka)oldEntity);
                }   
            }
            if (actualEntity is Spoludluznik)
            {
                ctrlKZ_Detail_Zaruka_Spoludluznik.Bind((Spoludluznik)actualEntity, (Spoludluznik)oldEntity);
            }
            if (actualEntity is OstatniZajisteni)
            {
                ctrlKZ_Detail_Ostatni.Bind((OstatniZajisteni)actualEntity, (OstatniZajisteni)oldEntity);
            }
        }
    }
}
