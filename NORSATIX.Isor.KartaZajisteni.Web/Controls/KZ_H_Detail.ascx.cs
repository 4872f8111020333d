/*
 * History view of a security card with two rows of tabs: the top row switches between the security
 * data and Basel II, the inner row between basic information and providers. On first load, the
 * current and previous versions are reloaded by id and passed to Bind. Bind fills the header and
 * basic information, and the providers of each version. The Basel II tab reloads both versions on
 * every click and binds them into kz_baselII. Switching tabs only moves the selected CSS class and
 * toggles the matching placeholder.
 */
using System;
using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Lists;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_H_Detail : KZ_H_AppUserControl<KZ_ZakladniEntita>
	{
		#region Events

		protected void Page_Load(object sender, EventArgs e)
		{
            if (!IsPostBack)
            {
                SelectTopTab(tabZajisteni);
                SelectTab(tabZakladniInformace);

                Zajisteni actual = null;
                Zajisteni old = null;

                if (this.KartaZajisteni != null)
                {
                    // Both versions are fetched fresh from the database by id; either one stays
                    // null when its source card is absent.
                    actual = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), KartaZajisteni.Id, CodeLanguage);
                }
                if (this.KartaZajisteniOld != null)
                {
                    old = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), KartaZajisteniOld.Id, CodeLanguage);
                }

                Bind(actual, old);
            }
		}

        private void SelectTab(HtmlGenericControl tab)
        {
            // Only one tab gets kz-tab-selected, and only its placeholder is visible.
            tabZakladniInformace.Attributes["class"] = "kz-tab" + (tab == tabZakladniInformace ? " kz-tab-selected" : "");
            tabPoskytovatele.Attributes["class"] = "kz-tab" + (tab == tabPoskytovatele ? " kz-tab-selected" : "");
            phZakladniInformace.Visible = tab == tabZakladniInformace;
            phPoskytovatele.Visible = tab == tabPoskytovatele;
        }

        protected void lnkZakladniInformace_Click(object sender, EventArgs e)
        {
            SelectTab(tabZakladniInformace);
        }

        protected void lnkPoskytovatele_Click(object sender, EventArgs e)
        {
            SelectTab(tabPoskytovatele);
        }
        #endregion

        #region Overrides

        public override void Bind(KZ_ZakladniEntita actualEntity, KZ_ZakladniEntita oldEntity)
        {
            // The casts through object require both arguments to be Zajisteni instances at run
            // time; a null old entity passes through unchanged.
            kz_detail_hlavicka.Bind((Zajisteni)(object)actualEntity, (Zajisteni)(object)oldEntity);

            if (oldEntity != null)
            {
                //Toto je pro pripad historie, kdy podil_pj ze stare entity nema zvoleny potomkovsky typ, ale v actualu jo.
                if (actualEntity.GetType() != oldEntity.GetType())
                {
                    kz_detail_zakladniinformace.Bind((Zajisteni)(object)actualEntity, (Zajisteni)(object)oldEntity);
                }
                else
                {
                    kz_detail_zakladniinformace.Bind((Zajisteni)(object)actualEntity, (Zajisteni)(object)oldEntity);
                }

                // Providers of the previous version are bound only when an old version exists,
                // while the current providers are always bound.
                old_kz_detail_poskytovatele.Bind((Zajisteni)(object)oldEntity);
            }
            else
            {
                kz_detail_zakladniinformace.Bind((Zajisteni)(object)actualEntity, (Zajisteni)(object)oldEntity);
            }

            actual_kz_detail_poskytovatele.Bind((Zajisteni)(object)actualEntity);
        }

        public override void Bind(KZ_ZakladniEntita entity)
		{
			throw new NotImplementedException();
		}

		public override void GetData(ref KZ_ZakladniEntita entity)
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
        #endregion

        protected void lnkZajisteni_Click(object sender, EventArgs e)
        {
            SelectTopTab(tabZajisteni);
        }

        protected void lnkBasel2_Click(object sender, EventArgs e)
        {
            // Unlike the security tab, this tab reloads both versions on every click and rebinds
            // the Basel II control.
            SelectTopTab(tabBasel2);

            Zajisteni actual = null;
            Zajisteni old = null;

            if (this.KartaZajisteni != null)
            {
                actual = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), KartaZajisteni.Id, CodeLanguage);
            }

            if (this.KartaZajisteniOld != null)
            {
                old = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), KartaZajisteniOld.Id, CodeLanguage);
            }

            kz_baselII.Bind(actual, old);
        }

        private void SelectTopTab(HtmlGenericControl tab)
        {
            // Uses the same scheme as SelectTab for the top row: the chosen tab gets the extra
            // class, and only its placeholder is shown.
            tabZajisteni.Attributes["class"] = "kz-tab" + (tab == tabZajisteni ? " kz-tab-selected" : "");
            tabBasel2.Attributes["class"] = "kz-tab" + (tab == tabBasel2 ? " kz-tab-selected" : "");
            phZajisteni.Visible = tab == tabZajisteni;
            phBasel2.Visible = tab == tabBasel2;
        }
    }
}
