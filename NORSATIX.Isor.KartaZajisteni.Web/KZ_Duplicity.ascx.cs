/*
 * Lists security cards related to the card whose id comes in the IdZajisteni query parameter, in
 * one of two modes chosen by the ZrusitSparovani parameter. In the default mode DuplicationFinder
 * looks for duplicate real-estate cards, and the user ticks the ones to pair with the current
 * card. With ZrusitSparovani=1 the grid lists the cards the current one replaced, and the ticked
 * ones are unpaired. RowDataBound stores each card id in the row's links and checkbox, and the
 * command and button handlers read it back from there. The first load pushes this page onto the
 * navigation stack, and GoBack pops it when the user leaves.
 */
using System;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Web.UI.Controls;
using System.Collections.Generic;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Duplicity : IsorAppUserControl
    {
        #region Page Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The page is pushed onto the navigation stack only when it is not shown in a
                // dialog, and only once, so postbacks do not stack duplicate entries.
                if (Request["inDialog"] != "1") NavigationStack.GetNS().PushUrl(this.GetCurrentReturnUrl());
                this.LoadData();
            }
            // The mode comes from the query string, so the buttons and titles are switched again
            // on every request.
            if (this.ZrusitSparovani)
            {
                this.btnZrusitSparovani.Visible = this.lblZrusitSparovani.Visible = true;
                this.btnSparovat.Visible = this.litDuplicityTitle.Visible = false;
            }
        }

        #endregion

        #region Load Gridview

        protected void LoadData()
        {
            // Without an IdZajisteni parameter the id is 0 and the grid is not bound, so it shows
            // no rows.
            if (this.IdZajisteni != 0)
            {
                if (ZrusitSparovani)
                {
                    // The fifth column is hidden by its index, so this depends on the column order
                    // in the markup.
                    this.gvZajisteni.Columns[4].Visible = false;
                    List<ZajisteniPure> nahradiloList = ZajisteniBll.Get_Nahradila_Podle_ZajisteniId(Db.GetConnectionDB(), IdZajisteni, CodeLanguage);
                    this.gvZajisteni.DataSource = nahradiloList;
                    this.gvZajisteni.DataBind();
                }
                else
                {
                    // Duplicate search over real estate for the current card, run in the current
                    // user's name and language.
                    List<Nemovitost> duplicityList = DuplicationFinder.SearchForDuplicates(Db.GetConnectionDB(), ObjectFactory.DbLibWrapper, this.IdZajisteni, CurrentUserName, this.CodeLanguage);
                    this.gvZajisteni.DataSource = duplicityList;
                    this.gvZajisteni.DataBind();
                }
            }
        }
        #endregion

        public override string Subsystem
        {
            get { return "KartaZajisteni"; }
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            AppUrlParameters returnPars = new AppUrlParameters();
            // Without a main frame the return address is an empty parameter set.
            if (mMainFrame != null)
                returnPars = mMainFrame.GetParams();
            return returnPars;
        }

        #region gvZajisteni

        protected void gvZajisteni_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The mode decides the row type: ZajisteniPure items in unpair mode, Zajisteni
                // items otherwise. A row whose item is not of the expected type is left unchanged.
                if (this.ZrusitSparovani)
                {
                    ZajisteniPure item = e.Row.DataItem as ZajisteniPure;
                    if (item != null)
                    {
                        LinkButton lb = e.Row.FindControl("lbName") as LinkButton;
                        // In unpair mode the name is shown as a plain label instead of a link, and
                        // only the code link carries the card id.
                        if (lb != null) { lb.Visible = false; }

                        lb = e.Row.FindControl("lbCode") as LinkButton;
                        if (lb != null)
                        {
                            lb.Text = item.KodZajisteni;
                            lb.CommandArgument = item.Id.ToString();
                        }

                        ExtendedCheckBox cb = e.Row.FindControl("cb") as ExtendedCheckBox;
                        if (cb != null) { cb.CommandArgument = item.Id.ToString(); }

                        Label lblName = e.Row.FindControl("lblName") as Label;
                        if (lblName != null)
                        {
                            lblName.Visible = true;
                            lblName.Text = item.Nazev;
                        }
                    }
                }
                else
                {
                    Zajisteni item = e.Row.DataItem as Zajisteni;
                    if (item != null)
                    {
                        LinkButton lb = e.Row.FindControl("lbName") as LinkButton;
                        if (lb != null)
                        {
                            lb.Text = item.Nazev;
                            lb.CommandArgument = item.Id.ToString();
                        }

                        lb = e.Row.FindControl("lbCode") as LinkButton;
                        if (lb != null)
                        {
                            lb.Text = item.KodZajisteni;
                            lb.CommandArgument = item.Id.ToString();
                        }

                        ExtendedCheckBox cb = e.Row.FindControl("cb") as ExtendedCheckBox;
                        if (cb != null) { cb.CommandArgument = item.Id.ToString(); }

                        // Each row makes its own database call for its ownership lists and writes
                        // HTML into the label. For two lists, LV 10 with parcel 5 and LV 12 with
                        // parcel 7, the text is "<b>10:</b>&nbsp;5<br /><b>12:</b>&nbsp;7".
                        Label lblSeznamParcel = e.Row.FindControl("lblSeznamParcel") as Label;
                        if (lblSeznamParcel != null)
                        {
                            List<ListVlastnictvi> listVlastnictvi = DuplicationFinder.GetListyVlastnictvi(Db.GetConnectionDB(), ObjectFactory.DbLibWrapper, item.Id);
                            List<string> lvToText = new List<string>();
                            foreach (ListVlastnictvi lv in listVlastnictvi)
                            {
                                lvToText.Add(String.Format("<b>{0}:</b>&nbsp;{1}", lv.LV, lv.Parcela));
                            }
                            lblSeznamParcel.Text = String.Join("<br />", lvToText.ToArray());
                        }
                    }
                }
            }
        }

        protected void gvZajisteni_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The command argument is the card id that RowDataBound put on the link. "detail"
            // shows that card's ownership lists in the detail panel, and "redir" opens the card
            // itself.
            if (e.CommandName == "detail")
            {
                long idZajisteni = Convert.ToInt64(e.CommandArgument);
                List<ListVlastnictvi> detailList = DuplicationFinder.GetListyVlastnictvi(Db.GetConnectionDB(), ObjectFactory.DbLibWrapper, idZajisteni);
                gvListy.DataSource = detailList;
                gvListy.DataBind();
                this.panDetail.Visible = true;
            }
            else if (e.CommandName == "redir")
            {
                //Presmerování na detail karty zajištění
                AppUrlParameters pars = mMainFrame.GetParams();
                pars.PgUrl = "KartaZajisteni/KZ_Zalozky.ascx";
                pars.AddParameter("IdZajisteni", e.CommandArgument.ToString());
                // Passing false keeps the rest of the request running instead of ending the
                // response at once.
                this.Response.Redirect(MainFrame.PgUrl + "?" + pars.GetUrlParamString(), false);

            }
        }
        #endregion

        #region IdZajisteni
        public long IdZajisteni
        {
            get
            {
                // A missing parameter gives 0, and a value that is not a number makes
                // Convert.ToInt64 throw.
                if (Request.QueryString["IdZajisteni"] != null)
                {
                    return Convert.ToInt64(Request.QueryString["IdZajisteni"]);
                }
                return 0;
            }
        }
        #endregion

        #region ZrusitSparovani
        public bool ZrusitSparovani
        {
            get
            {
                // Only the exact text "1" turns the unpair mode on.
                if ((Request.QueryString["ZrusitSparovani"] != null) && (Request.QueryString["ZrusitSparovani"] == "1"))
                {
                    return true;
                }
                return false;

            }
        }
        #endregion

        #region ZrusitSparovani

        protected void btnZrusitSparovani_Click(object sender, EventArgs e)
        {
            // The ids come from the checkbox CommandArgument values set in RowDataBound. These are
            // read from the grid rows rebuilt on postback, before LoadData rebinds the grid.
            List<long> idList = new List<long>();
            foreach (GridViewRow row in this.gvZajisteni.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    ExtendedCheckBox cb = row.FindControl("cb") as ExtendedCheckBox;
                    if (cb != null && cb.Checked)
                    {
                        idList.Add(Convert.ToInt64(cb.CommandArgument));
                    }
                }
            }
            if (idList.Count > 0)
            {
                // The current card is loaded and unpaired from every ticked card in one call,
                // under the EditPartner role. Nothing is called when no box is ticked, but the
                // grid is reloaded either way.
                ZajisteniPure z = new ZajisteniPure(Db.GetConnectionDB(), KZ_ZakladniEntita.DbLibWrapperKZ, "CZ", IdZajisteni, true);
                z.ZrusitSparovani(idList.ToArray(), UserIdentity.Current.IdUser, Ciselnik_Uloha.Uloha.EditPartner);
            }
            this.LoadData();
        }

        #endregion

        #region btnSparovat

        protected void btnSparovat_Click(object sender, EventArgs e)
        {
            bool allOK = true;
            string strChybne;
            foreach (GridViewRow row in this.gvZajisteni.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    ExtendedCheckBox cb = row.FindControl("cb") as ExtendedCheckBox;
                    if (cb != null && cb.Checked)
                    {
                        // Each ticked card is paired with the current card in its own call. A
                        // failed pairing only clears allOK, so the other cards are still tried.
                        bool result = ZajisteniBll.Sparuj(Db.GetConnectionDB(), Convert.ToInt64(cb.CommandArgument), this.IdZajisteni, UserIdentity.Current.IdUser, Ciselnik_Uloha.Uloha.EditPartner, this.CodeLanguage, out strChybne);
                        if (!result) allOK = false;
                    }
                }
            }
            this.LoadData();
            // The grid is reloaded first, and one message then covers every failed card without
            // naming them.
            if (!allOK) Alert("U některé z vybraných karet zajištění nebylo možné provést spárování.");
        }

        #endregion

        protected void btnZpet_Click(object sender, EventArgs e)
        {
            this.GoBack();
        }

        private void GoBack()
        {
            //za prvni polozku beru aktualni stranku (na ktere jsem teď)
            //za druhou co by byl předchozí (na kterou chci jít)
            //pokud budu z nadrazene stranky uzavirat detail karty, tak prvni polozka zustane , ale druhá bude ze zasobniku obsahovat opet aktualni danou nadrazenou stranku (vznekne nekonečný cyklus).
            // proto v případě situace kdy jdu zpet a ten cykren pomoci ktereho role HasChildFrame uložil aktualni stranku do zásobníku obsahuje hodnotu KZ_Zalozky,  protoze po zavolani my pgUrl se jedna porad o KZ_Zalozky musím obe pole vyprazdnit pomoci PopUrlAll.
            AppUrlParameters pars = mMainFrame.GetParams();
            // Desktop.ascx is passed in pars for PopUrl to use.
            pars.PgUrl = "Mimemex/Desktop.ascx";
            string pageUrl = NavigationStack.GetNS().PopUrl(this.GetCurrentReturnUrl().PgUrl, pars);
            // When the popped address is the card tabs page or the filter page, a second pop with
            // this page's path moves one step further back.
            if (pageUrl.Contains("KZ_Zalozky.ascx") || pageUrl.Contains("KZ_Filtr.ascx"))
                pageUrl = NavigationStack.GetNS().PopUrl("KartaZajisteni/KZ_Duplicity.ascx", pars);
            // Passing false keeps the rest of the request running instead of ending the response
            // at once.
            this.Response.Redirect(pageUrl, false);
        }
    }
}
