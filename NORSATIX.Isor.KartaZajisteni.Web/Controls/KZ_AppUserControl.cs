/*
 * Shared base class for the KartaZajisteni user controls. It declares typed Bind/GetData hooks for
 * one entity of type T and exposes context read from the request and ViewState, such as
 * IdZajisteni, FiltrMode, KodUloha and the KartaZajisteni descriptor. It also supplies helpers
 * that switch fields between edit and read-only styling, fill and select code-list dropdowns, and
 * redirect to the KZ_Zalozky.ascx tab page. Most context properties re-read the request on each
 * access. KartaZajisteni instead caches its object in a field and refreshes it only when the
 * request's id changes. Subclasses fill controls in Bind, read them back in GetData, and may
 * override Validate, BindCiselniky and the return-url hook.
 */
namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    #region USINGS

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using cz.belletix.isor.Frame;
    using NORSATIX.Isor.KartaZajisteni.Bll;
    using NORSATIX.Isor.KartaZajisteni.Common;
    using NORSATIX.Isor.KartaZajisteni.Data;
    using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
    using NORSATIX.Isor.Web.UI;
    using NORSATIX.Isor.Web.UI.Controls;
    using cz.belletix.isor.Utils;

    #endregion USINGS

    public abstract class KZ_AppUserControl<T> : IsorAppUserControl
    {
        // Max pocet zaznama v "kratkych" seznamech
        public readonly int MaxListLength = 200;

        /// <summary>
        /// Cache behind KartaZajisteni. It stays null until a request carries a parseable
        /// KartaZajisteniId or a subclass assigns it through the protected setter.
        /// </summary>
        private IdNameParam kartaZajisteni = null;

        /// <summary>
        /// Backing field for EntityId, written only through the protected setter.
        /// </summary>
        private Int64 entityId;

        /// <summary>
        /// Implementations fill the control's fields from the given entity, as
        /// KZ_H_Detail_Nemovitost_LV does with its repeater.
        /// </summary>
        public abstract void Bind(T entity);
        /// <summary>
        /// The entity is passed by ref, so an implementation may either fill the caller's object in
        /// place or replace it.
        /// </summary>
        public abstract void GetData(ref T entity);

        /// <summary>
        /// The id is resolved in priority order. A value stored through IdZajisteniNew wins;
        /// otherwise the "idZajisteni" request value is used only when it parses to a number above
        /// zero. Example: with nothing in ViewState, idZajisteni=42 gives 42, while "0", "-3",
        /// "abc" or a missing value all give null.
        /// </summary>
        public Int64? IdZajisteni
        {
            get
            {
                Int64? result = IdZajisteniNew;
                if (result != null)
                    return IdZajisteniNew;

                Int64 id = 0;
                // TryParse leaves id at 0 when parsing fails, so the check below treats unparsable
                // input the same as zero.
                Int64.TryParse(this.Request["idZajisteni"], out id);
                if (id > 0)
                    return id;

                return null;
            }
        }

        /// <summary>
        /// The value is kept in ViewState so that an id assigned here survives postbacks of this
        /// control and overrides the request value in IdZajisteni. Assigning null stores null, and
        /// the getter then returns null again.
        /// </summary>
        public Int64? IdZajisteniNew
        {
            get
            {
                if (this.ViewState["IdZajisteniNew"] != null)
                    return Convert.ToInt64(this.ViewState["IdZajisteniNew"]);
                return null;
            }
            set
            {
                this.ViewState["IdZajisteniNew"] = value;
            }
        }

        public Int64 EntityId
        {
            get { return entityId; }
            protected set { entityId = value; }
        }
        /// <summary>
        /// Each read builds a new UserRights and loads the current user's roles. Callers that test
        /// several operations should therefore read it once into a local, as CanEditNCV does.
        /// </summary>
        public NORSATIX.Isor.KartaZajisteni.Common.UserRights UzivatelskaPrava
        {
            get
            {
                NORSATIX.Isor.KartaZajisteni.Common.UserRights rights = new NORSATIX.Isor.KartaZajisteni.Common.UserRights();
                rights.UserRoles = NORSATIX.Isor.KartaZajisteni.Bll.UzivatelBll.GetUserRoles(CurrentIdUser);
                return rights;
            }
        }
        /// <summary>
        /// Reads "filtrmode" from the request parameters and defaults to 1 when it is missing or
        /// not an integer. The reassignment is needed because TryParse sets the out value to 0 on
        /// failure.
        /// </summary>
        public int FiltrMode
        {
            get
            {
                int filtrMode = 1;
                if (!int.TryParse(System.Web.HttpContext.Current.Request.Params["filtrmode"], out filtrMode))
                    filtrMode = 1;
                return filtrMode;
            }
        }

        /// <summary>
        /// The first read that finds a parseable KartaZajisteniId creates the object. Later reads
        /// return the same cached object, updated in place only when the request's id differs. If
        /// no id parses and nothing is cached, the result is null. Parameters absent from the
        /// request leave earlier values in place, and a non-numeric SkupinaZajisteni or
        /// TypZajisteni makes Convert.ToInt32 throw.
        /// </summary>
        public virtual IdNameParam KartaZajisteni
        {
            get
            {
                Int64 kartaZajisteniId = 0;
                if (kartaZajisteni == null && Int64.TryParse(Request.Params["KartaZajisteniId"], out kartaZajisteniId))
                {
                    kartaZajisteni = new IdNameParam();
                    kartaZajisteni.Id = kartaZajisteniId;
                    if (Request.Params["KartaZajisteniName"] != null)
                    {
                        // On first creation the name is taken exactly as the request supplies it,
                        // whereas the update branch below passes it through Server.UrlDecode.
                        kartaZajisteni.Name = Request.Params["KartaZajisteniName"].ToString();
                    }

                    if (Request.Params["SkupinaZajisteni"] != null)
                    {
                        kartaZajisteni.SkupinaZajisteni = (SkupinyZajisteni)Convert.ToInt32(Request.Params["SkupinaZajisteni"].ToString());
                    }

                    if (Request.Params["TypZajisteni"] != null)
                    {
                        kartaZajisteni.TypZajisteni = (SkupinyZajisteni_Typy)Convert.ToInt32(Request.Params["TypZajisteni"].ToString());
                    }
                }
                else if (kartaZajisteni != null && Int64.TryParse(Request.Params["KartaZajisteniId"], out kartaZajisteniId) && kartaZajisteniId != kartaZajisteni.Id)
                {
                    kartaZajisteni.Id = kartaZajisteniId;
                    if (Request.Params["KartaZajisteniName"] != null)
                    {
                        kartaZajisteni.Name = Server.UrlDecode(Request.Params["KartaZajisteniName"]);
                    }

                    if (Request.Params["SkupinaZajisteni"] != null)
                    {
                        kartaZajisteni.SkupinaZajisteni = (SkupinyZajisteni)Convert.ToInt32(Request.Params["SkupinaZajisteni"].ToString());
                    }

                    if (Request.Params["TypZajisteni"] != null)
                    {
                        kartaZajisteni.TypZajisteni = (SkupinyZajisteni_Typy)Convert.ToInt32(Request.Params["TypZajisteni"].ToString());
                    }
                }
                return kartaZajisteni;
            }
            protected set
            {
                kartaZajisteni = value;
            }
        }

        /// <summary>
        /// Kod uloha pro hledani na vicero stranach
        /// </summary>
        public string KodUloha
        {
            // When the request has no KodUloha or an empty one, this falls back to the name of the
            // KZBLPravni task code, so the property never returns null or an empty string.
            get
            {
                if (!String.IsNullOrEmpty(Request["KodUloha"]))
                {
                    return Request["KodUloha"];
                }
                else
                {
                    return Ciselnik_Uloha.Uloha.KZBLPravni.ToString();
                }
            }
        }
        #region MENTODS
        /// <summary>
        /// Replaces any earlier mode class on the control with the given one while keeping all
        /// other classes in CssClass.
        /// </summary>
        private void SetReadonlyEditClass(WebControl c, string cssClass)
        {
            // Both mode classes and their multiline variants are stripped first so repeated
            // mode switches never pile up classes.
            string s = c.CssClass.Replace("readonlyfield_multiline", "").Replace("editablefield_multiline", "");
            // Multiline names are removed before the plain ones because the plain names are
            // prefixes of them; in the other order, "readonlyfield_multiline" would leave
            // "_multiline" behind. Example: "box readonlyfield_multiline" switched to
            // "editablefield" becomes "box editablefield".
            s = s.Replace("readonlyfield", "").Replace("editablefield", "");
            c.CssClass = (s.Trim() + " " + cssClass).Trim();
        }
        /// <summary>
        /// The text box stays enabled but becomes read-only outside Edit mode. Every mode other
        /// than Edit counts as read-only.
        /// </summary>
        protected void SetScreenMode(NORSATIX.Isor.Web.UI.Controls.TextBox txt, KZ_ScreenMode screenMode)
        {
            txt.ReadOnly = (screenMode == KZ_ScreenMode.Edit ? false : true);
            SetReadonlyEditClass(txt, (screenMode == KZ_ScreenMode.Edit ? "editablefield" : "readonlyfield"));
        }

        protected void SetScreenMode(ExtendedTextBox txt, KZ_ScreenMode screenMode)
        {
            txt.ReadOnly = (screenMode == KZ_ScreenMode.Edit ? false : true);
            SetReadonlyEditClass(txt, (screenMode == KZ_ScreenMode.Edit ? "editablefield" : "readonlyfield"));
        }

        /// <summary>
        /// Multiline areas get the _multiline class variants. When isArea is false, the call defers
        /// to the single-line overload.
        /// </summary>
        protected void SetScreenMode(NORSATIX.Isor.Web.UI.Controls.TextBox txt, Boolean isArea, KZ_ScreenMode screenMode)
        {
            if (isArea)
            {
                txt.ReadOnly = (screenMode == KZ_ScreenMode.Edit ? false : true);
                SetReadonlyEditClass(txt, (screenMode == KZ_ScreenMode.Edit ? "editablefield_multiline" : "readonlyfield_multiline"));
            }
            else
                SetScreenMode(txt, screenMode);
        }

        /// <summary>
        /// A dropdown has no read-only state, so outside Edit mode it is disabled instead, and
        /// browsers do not post disabled fields back.
        /// </summary>
        protected void SetScreenMode(NORSATIX.Isor.Web.UI.Controls.DropDownList ddl, KZ_ScreenMode screenMode)
        {
            ddl.Enabled = (screenMode == KZ_ScreenMode.Edit ? true : false);
            SetReadonlyEditClass(ddl, (screenMode == KZ_ScreenMode.Edit ? "editablefield" : "readonlyfield"));
        }

        /// <summary>
        /// Empty hook for subclasses that fill their code-list dropdowns.
        /// </summary>
        public virtual void BindCiselniky()
        {
        }

        /// <summary>
        /// By default the control reports itself as not valid, so controls that take input must
        /// override this.
        /// </summary>
        public virtual Boolean Validate()
        {
            return false;
        }
        /// <summary>
        /// Overrides methods defined in IsorAppUserControl class. Returns AppUrlParameters object with information
        /// how to get back to page. PageUrl is NOT included, It's added by ControlUrlStack
        /// </summary>
        /// <returns></returns>
        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            // Routes the framework's return-url request to the overridable hook below, so
            // subclasses only describe their own parameters.
            return GetVirtualCurrentReturnUrl();
        }
        /// <summary>
        /// Returns AppUrlParameters object with information how to get back to page. PageUrl is NOT included, It's added by ControlUrlStack
        /// </summary>
        /// <returns></returns>
        protected virtual AppUrlParameters GetVirtualCurrentReturnUrl()
        {
            // Returns null, so a control that does not override this gives the frame no return
            // parameters.
            return null;
        }
        public override string Subsystem
        {
            get { return "KartaZajisteni"; }
        }
        /// <summary>
        /// Redirects to the URL popped from the navigation stack for this page, with endResponse
        /// false so the rest of the page lifecycle still runs. With an empty stack nothing happens.
        /// </summary>
        public void Back()
        {
            AppUrlParameters url = mMainFrame.GetParams();
            url.PgUrl = this.PageUrl;
            NavigationStack ns = NavigationStack.GetNS();
            if (ns.IsEmpty == false)
            {
                Response.Redirect(ns.PopUrl(this.PageUrl), false);
            }
        }

        /// <summary>
        /// Vybere v seznamu polozku ciselniku podle id; polozku, ktera v seznamu neni (napr. uz neplatnou), nacte a prida.
        /// </summary>
        protected void SelectCiselnikDdlValue<TCiselnik>(ListControl ddl, long id) where TCiselnik : NORSATIX.Isor.Common.Data.ZakladniCiselnik
        {
            // Items are matched by their string value, so id 5 matches an item whose value is "5".
            ListItem item = ddl.Items.FindByValue(id.ToString());
            if (item != null)
            {
                ddl.ClearSelection();
                item.Selected = true;
                return;
            }
            // An id that is not in the list and not above zero leaves the current selection
            // unchanged. Example: id 0 returns here when no "0" item exists; an existing "0" item
            // would already have been selected above.
            if (id <= 0)
                return;
            // The record is loaded by id in the current CodeLanguage so that an item absent from
            // the list can still be shown and selected.
            TCiselnik selected = ObjectFactory.Get<TCiselnik>(cz.belletix.isor.Frame.Db.GetConnectionDB(), id, CodeLanguage);
            SelectCiselnikProps<TCiselnik>(ddl, selected);
        }

        /// <summary>
        /// Vybere v seznamu danou polozku ciselniku, neni-li v nem, prida ji.
        /// </summary>
        protected void SelectCiselnikProps<TCiselnik>(ListControl ddl, TCiselnik selected) where TCiselnik : NORSATIX.Isor.Common.Data.ZakladniCiselnik
        {
            // A null record leaves both the list and its selection unchanged.
            if (selected == null)
                return;
            string value = selected.Id.ToString();
            ListItem item = ddl.Items.FindByValue(value);
            if (item == null)
            {
                // The added item uses DisplayField as its text and the id as its value, so a later
                // SelectCiselnikDdlValue with the same id finds it without another load.
                item = new ListItem(selected.DisplayField, value);
                ddl.Items.Add(item);
            }
            // The selection is cleared first because a DropDownList throws at render time when
            // more than one item is selected.
            ddl.ClearSelection();
            item.Selected = true;
        }

        /// <summary>
        /// A null value leaves the list untouched. Otherwise true or false is mapped to its
        /// Ciselnik_AnoNe id, and that record is loaded and then selected, or added, through
        /// SelectCiselnikProps.
        /// </summary>
        protected void SelectCiselnikAnoNeDdlValue(NORSATIX.Isor.Web.UI.Controls.DropDownList ddl, Boolean? val)
        {
            if (val == null)
                return;

            Ciselnik_AnoNe selected = ObjectFactory.Get<Ciselnik_AnoNe>(cz.belletix.isor.Frame.Db.GetConnectionDB(), val == true ? (Int64)Ciselnik_AnoNe.GetId(true) : (Int64)Ciselnik_AnoNe.GetId(false), CodeLanguage);
            SelectCiselnikProps<Ciselnik_AnoNe>(ddl, selected);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        /// <summary>
        /// Settings.EditaceNCV allows editing for every group. Otherwise ZajisteniNemovitost and
        /// ZajisteniMovite need both the Vypracovani and the KLimitu edit rights, while every other
        /// group needs only Vypracovani. Example: a user holding only Vypracovani may edit any
        /// other group but not those two.
        /// </summary>
        protected bool CanEditNCV(SkupinyZajisteni skupina)
        {
            if (Settings.EditaceNCV)
                return true;
            if (skupina == SkupinyZajisteni.ZajisteniNemovitost || skupina == SkupinyZajisteni.ZajisteniMovite)
            {
                NORSATIX.Isor.KartaZajisteni.Common.UserRights rights = UzivatelskaPrava;
                if (rights.HasUserRights(NORSATIX.Isor.KartaZajisteni.Common.UserRights.UserOperations.RegistraceZajisteni_EditaceNeurceneCenyVypracovani)
                    && rights.HasUserRights(NORSATIX.Isor.KartaZajisteni.Common.UserRights.UserOperations.RegistraceZajisteni_EditaceNeurceneCenyKLimitu))
                    return true;
            }
            else
            {
                NORSATIX.Isor.KartaZajisteni.Common.UserRights rights = UzivatelskaPrava;
                if (rights.HasUserRights(NORSATIX.Isor.KartaZajisteni.Common.UserRights.UserOperations.RegistraceZajisteni_EditaceNeurceneCenyVypracovani))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Vrací konverzi textu na nullable decimal
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected decimal? GetNullableDecimalValue(string text)
        {
            decimal? result = null;
            if (!String.IsNullOrEmpty(text))
                result = Convert.ToDecimal(text);
            return result;
        }
        /// <summary>
        /// 1 gives "ANO", any other non-null value such as 0 or 2 gives "NE", and null gives an
        /// empty string.
        /// </summary>
        protected string GetYesNoString(int? o)
        {
            if (o != null)
            {
                if (o == 1)
                    return "ANO";
                else
                    return "NE";
            }
            else
                return "";
        }
        /// <summary>
        /// Bind DDL for yes/no value
        /// </summary>
        /// <param name="ddl"></param>
        protected void BindYesNoList(NORSATIX.Isor.Web.UI.Controls.DropDownList ddl)
        {
            List<KeyValuePair<int, string>> values = new List<KeyValuePair<int, string>>();
            values.Add(new KeyValuePair<int, string>(1, "ANO"));
            values.Add(new KeyValuePair<int, string>(0, "NE"));
            ddl.DataSource = values;
            ddl.DataValueField = "key";
            ddl.DataTextField = "value";
            ddl.DataBind();
        }
        /// <summary>
        /// Bind DDL for no/yes value
        /// </summary>
        /// <param name="ddl"></param>
        protected void BindNoYesList(NORSATIX.Isor.Web.UI.Controls.DropDownList ddl)
        {
            List<KeyValuePair<int, string>> values = new List<KeyValuePair<int, string>>();
            values.Add(new KeyValuePair<int, string>(0, "NE"));
            values.Add(new KeyValuePair<int, string>(1, "ANO"));
            ddl.DataSource = values;
            ddl.DataValueField = "key";
            ddl.DataTextField = "value";
            ddl.DataBind();
        }
        /// <summary>
        /// Select correct value of bool? in DDL from CiselnikAnoNe. (Modifies collection)
        /// </summary>
        /// <param name="aCollection"></param>
        /// <param name="aValue"></param>
        protected void SelectYesNoValue(ListItemCollection aCollection, int? aValue)
        {
            // Every item is deselected first so that at most one ends up selected.
            foreach (ListItem i in aCollection)
            {
                i.Selected = false;
            }
            if (aValue == null)
            {
                // A list with fewer than three items is treated as only ANO and NE, so a blank
                // item is inserted at the top once. Later null calls see three items and add no
                // second blank. With nothing selected, the dropdown shows that blank first item.
                if (aCollection.Count < 3)
                    aCollection.Insert(0, new ListItem());
            }
            else
            {
                // A value with no matching item, such as 2, leaves the list with nothing selected.
                ListItem li = aCollection.FindByValue(aValue.Value.ToString());
                if (li != null)
                    li.Selected = true;
            }
        }

        /// <summary>
        /// Behaves like the two-argument overload without a tab parameter.
        /// </summary>
        public static void Redirect(Int64? idZajisteni)
        {
            KZ_AppUserControl<T>.Redirect(idZajisteni, null);
        }

        /// <summary>
        /// Builds the frame URL for the KZ_Zalozky.ascx page, adding idZajisteni and KZTab only
        /// when they are given. The endResponse argument is false, so the current request finishes
        /// instead of being aborted.
        /// </summary>
        public static void Redirect(Int64? idZajisteni, String tab)
        {
            AppUrlParameters up = new AppUrlParameters();
            up.IdTab = "Rcb";
            up.PgUrl = String.Format("KartaZajisteni/{0}", "KZ_Zalozky.ascx");
            if (idZajisteni != null)
                up.AddParameter("idZajisteni", idZajisteni.ToString());
            if (tab != null)
                up.AddParameter("KZTab", tab);
            HttpContext.Current.Response.Redirect(cz.belletix.isor.Frame.MainFrame.PgUrl + '?' + up.GetUrlParamString(), false);
        }

        /// <summary>
        /// Works like the tab overload but checks the id first and adds AllowHistorical=1 only when
        /// allowHistorical is true. No tab parameter is set.
        /// </summary>
        public static void Redirect(Int64? idZajisteni, Boolean allowHistorical)
        {
            NORSATIX.Isor.Common.Utils.ExceptionHelper.CheckArgumentNullException(idZajisteni, "idZajisteni");
            AppUrlParameters up = new AppUrlParameters();
            up.IdTab = "Rcb";
            up.PgUrl = String.Format("KartaZajisteni/{0}", "KZ_Zalozky.ascx");
            if (allowHistorical)
                up.AddParameter("AllowHistorical", "1");
            if (idZajisteni != null)
                up.AddParameter("idZajisteni", idZajisteni.ToString());

            HttpContext.Current.Response.Redirect(cz.belletix.isor.Frame.MainFrame.PgUrl + '?' + up.GetUrlParamString(), false);
        }

        /// <summary>
        /// Vraci sdilene url parametry (kod ulohy, pokud je zadan)
        /// </summary>
        /// <returns></returns>
        public AppUrlParameters GetSharedUrlParameters()
        {
            AppUrlParameters url = new AppUrlParameters();

            if (!String.IsNullOrEmpty(this.KodUloha))
                url.AddParameter("KodUloha", this.KodUloha);

            return url;
        }
        #endregion
    }
}
