/*
 * Shows the limits and debtors linked to one security record (Zajisteni) in a sorted grid, with a
 * checkbox that also includes invalid entries. Bind keeps the record Id in view state and loads
 * the data. When the checkbox changes, the list is reloaded from that stored Id. Each data row
 * gets a link whose text is the process code and whose target view depends on that code's prefix.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
    {
    public class KZ_LimityDluznici : KZ_AppUserControl<Zajisteni>
        {
        protected CheckBox cbZobrazitNeplatne;
        protected Label lblTooManyItems;
        protected Panel pnlScroll;
        protected GridView gvLimitsAndDebutorsList;

        /// <summary>
        /// Výška panelu nastavená při překročení počtu položek PanelItemsCount, panel pak zobrazí scroll pro zobrazení celé tabulky 
        /// </summary>
        private readonly int PanelHeight = 1000;

        /// <summary>
        /// maximální počet položek v tabulce, které se mají na obrazovce zobrazovat
        /// </summary>
        private readonly int PanelItemsCount = 20;

        #region OVERRIDE
        /// <summary>
        /// Subsystem and GetCurrentReturnUrl only pass through to the base class.
        /// </summary>
        public override string Subsystem
            {
            get { return base.Subsystem; }
            }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Kept in view state so the checkbox postback can reload without the entity. Reading it
        /// before Bind has ever run fails on the cast.
        /// </summary>
        public long IdZajisteni
            {
            get { return (long)ViewState["IdZajisteni"]; }
            set { ViewState["IdZajisteni"] = value; }
            }
        #endregion

        #region EVENTS
        /// <summary>
        /// Load page
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
            {
            if (!IsPostBack)
                {
                BindCiselniky();
                }
            }

        public override void Bind(Zajisteni entity)
            {
            // The Id is stored before loading because LoadData reads it back from this property.
            IdZajisteni = entity.Id;
            LoadData();
            }

        private void LoadData()
            {
            // The current checkbox state is passed to the business layer, so what is fetched
            // depends on whether invalid entries should be included.
            List<LimitDluznik> model = new List<LimitDluznik>(LimitDluznikBll.GetLimityDluzniciByIdZajisteni(cz.belletix.isor.Frame.Db.GetConnectionDB(), IdZajisteni, cbZobrazitNeplatne.Checked, this.CodeLanguage));
            // The same size rules as the debtor overview apply: a warning over MaxListLength and a
            // fixed 1000-pixel scroll panel over 20 rows.
            if (model.Count > MaxListLength)
                {
                lblTooManyItems.Visible = true;
                }

            if (model.Count > PanelItemsCount)
                {
                pnlScroll.Height = PanelHeight;
                }

            // Sorted in place using LimitDluznik's own default ordering before binding.
            model.Sort();
            gvLimitsAndDebutorsList.DataSource = model;
            gvLimitsAndDebutorsList.DataBind();
            }

        /// <summary>
        /// Changing the checkbox reloads the list with the new filter, using the IdZajisteni saved
        /// by Bind.
        /// </summary>
        protected void cbZobrazitNeplatne_CheckedChanged(object sender, EventArgs e)
            {
            LoadData();
            }
        #endregion

        #region OVERRIDE
        protected override AppUrlParameters GetCurrentReturnUrl()
            {
            return base.GetCurrentReturnUrl();
            }

        public override void GetData(ref Zajisteni entity)
            {
            throw new NotImplementedException();
            }

        public override bool Validate()
            {
            throw new NotImplementedException();
            }



        public override void BindCiselniky()
            {
            }
        #endregion

        protected void gvLimitsAndDebutorsList_RowDataBound(object sender, GridViewRowEventArgs e)
            {
            // Only rows that contain the hlOdkaz link are processed; rows without it are skipped.
            HyperLink hlOdkaz = e.Row.FindControl("hlOdkaz") as HyperLink;
            if (hlOdkaz != null)
                {
                LimitDluznik item = e.Row.DataItem as LimitDluznik;
                hlOdkaz.Text = item.KodProcesu;
                // A code starting with BF/ links to the limit detail on the RCB tab, and any other
                // code links to the terms view on the ESS tab. Both links pass IdLimitu as
                // IdDocumentItem.
                if (item.KodProcesu.StartsWith("BF/"))
                    {
                    hlOdkaz.NavigateUrl = MainFrame.PgUrl + "?IdTab=RCB&PgUrl=Rcb/LimitDetailView.ascx&IdDocumentItem=" + item.IdLimitu;
                    }
                else
                    {
                    hlOdkaz.NavigateUrl = MainFrame.PgUrl + "?IdTab=ESS&PgUrl=EssCorp/TermsAndConditionsView.ascx&IdDocumentItem=" + item.IdLimitu;
                    }
                }
            }
        }
    }
