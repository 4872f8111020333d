/*
 * Shows one of six child detail controls for the entity's kind and passes the entity to it.
 * ShowControlsBy makes visible only the child whose control type matches and hides the others.
 * Bind then fills whichever children are visible, casting the entity to that child's subtype, so
 * ShowControlsBy must run before Bind. GetData does not look at visibility: it works out the
 * control type again from the entity's group and type ids and lets the matching child write its
 * fields back. SetScreenMode sends one mode to all six children.
 */
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka : KZ_AppUserControl<Zajisteni>
    {
        protected void Page_Load(object sender, EventArgs e)
        {           
            // Runs only on the first request, not on postbacks.
            if (!IsPostBack) 
            {
                BindCiselniky();
            }            
        }

        public void ShowControlsBy(KZ_ControlType typControlu)
        {
            // Each flag is set from the same comparison, so at most one child is visible, and none
            // is visible if the type matches none of the six.
            ctrlKZ_Detail_Zaruka_Banky.Visible = typControlu == KZ_ControlType.ZarukaRuceni_BankovniZaruka;
            ctrlKZ_Detail_Zaruka_Ruceni.Visible = typControlu == KZ_ControlType.ZarukaRuceni_Ruceni;
            ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona.Visible = typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona;
            ctrlKZ_Detail_Zaruka_StatniZarukaOstatni.Visible = typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni;
            ctrlKZ_Detail_Zaruka_Spoludluznik.Visible = typControlu == KZ_ControlType.ZarukaRuceni_Spoludluznik;
            ctrlKZ_Detail_Zaruka_Financni.Visible = typControlu == KZ_ControlType.ZarukaRuceni_FinancniZaruka;
        }

        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            // Hidden children get the mode as well, so a child that is made visible later already
            // has it.
            ctrlKZ_Detail_Zaruka_Banky.SetScreenMode(screenMode);
            ctrlKZ_Detail_Zaruka_Ruceni.SetScreenMode(screenMode);
            ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona.SetScreenMode(screenMode);
            ctrlKZ_Detail_Zaruka_StatniZarukaOstatni.SetScreenMode(screenMode);
            ctrlKZ_Detail_Zaruka_Spoludluznik.SetScreenMode(screenMode);
            ctrlKZ_Detail_Zaruka_Financni.SetScreenMode(screenMode);
        }

        public override void Bind(Zajisteni entity)
        {
            // Both ids are read with .Value, so a null id throws InvalidOperationException before
            // any child is filled.
            KZ_ControlType typControlu = ControlTypeHelper.GetControlTypeBySkupinaATyp(
                (SkupinyZajisteni)entity.SkupinaZajisteniId.Value, (SkupinyZajisteni_Typy)entity.TypZajisteniId.Value);            

            // The child is chosen by its Visible flag, not by typControlu. In ASP.NET a child also
            // reads as not visible when this control is hidden, and then nothing is bound.
            if (ctrlKZ_Detail_Zaruka_Banky.Visible)
                ctrlKZ_Detail_Zaruka_Banky.Bind(((BankovniZaruka)entity));

            if (ctrlKZ_Detail_Zaruka_Ruceni.Visible)
                ctrlKZ_Detail_Zaruka_Ruceni.Bind(((Ruceni)entity));

            if (ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona.Visible)
                ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona.Bind(((StatniZaruka)entity));

            if (ctrlKZ_Detail_Zaruka_StatniZarukaOstatni.Visible)
                ctrlKZ_Detail_Zaruka_StatniZarukaOstatni.Bind(((StatniZaruka)entity));

            if (ctrlKZ_Detail_Zaruka_Spoludluznik.Visible)
                ctrlKZ_Detail_Zaruka_Spoludluznik.Bind(((Spoludluznik)entity));

            if (ctrlKZ_Detail_Zaruka_Financni.Visible)
                ctrlKZ_Detail_Zaruka_Financni.Bind(((FinancniZaruka)entity));
        }

        public override void GetData(ref Zajisteni entity)
        {
            KZ_ControlType typControlu = ControlTypeHelper.GetControlTypeBySkupinaATyp(
              (SkupinyZajisteni)entity.SkupinaZajisteniId.Value, (SkupinyZajisteni_Typy)entity.TypZajisteniId.Value);            

            if (typControlu == KZ_ControlType.ZarukaRuceni_BankovniZaruka)
            {
                // 'as' gives null if the entity is not a BankovniZaruka. Only changes the child
                // makes to the object that w1 points to reach the caller's entity, because entity
                // itself is never reassigned from w1.
                BankovniZaruka w1 = entity as BankovniZaruka;
                ctrlKZ_Detail_Zaruka_Banky.GetData(ref w1);
            }

            if (typControlu == KZ_ControlType.ZarukaRuceni_Ruceni)
            {
                Ruceni w2 = entity as Ruceni;
                ctrlKZ_Detail_Zaruka_Ruceni.GetData(ref w2);
            }

            if (typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona)
            {
                StatniZaruka w3 = entity as StatniZaruka;
                ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona.GetData(ref w3);
            }

            if (typControlu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni)
            {
                StatniZaruka w4 = entity as StatniZaruka;
                ctrlKZ_Detail_Zaruka_StatniZarukaOstatni.GetData(ref w4);
            }

            if (typControlu == KZ_ControlType.ZarukaRuceni_Spoludluznik)
            {
                Spoludluznik w5 = entity as Spoludluznik;
                ctrlKZ_Detail_Zaruka_Spoludluznik.GetData(ref w5);
            }

            if (typControlu == KZ_ControlType.ZarukaRuceni_FinancniZaruka)
            {
                FinancniZaruka w6 = entity as FinancniZaruka;
                ctrlKZ_Detail_Zaruka_Financni.GetData(ref w6);
            }
        }

        public override void BindCiselniky()
        {
            // Returns at once, so the first-load call in Page_Load does nothing here.
            return;
        }
    }
}
