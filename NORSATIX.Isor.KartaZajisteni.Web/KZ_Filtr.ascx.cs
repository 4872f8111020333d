/*
 * Code-behind of the filter control for security cards (zajištění): it reads search criteria from
 * text boxes, two person-identification controls, the group and type dropdowns and one
 * type-specific sub-filter into a ZajisteniFiltr. It then queries ZajisteniBll and shows the
 * result in kz_prehled, switching between the filter placeholder and the overview placeholder.
 * Filter, group, type and navigation origin are kept in session so that returning from a card can
 * restore the list, using a separate "Sparovani" key set when the page runs as a dialog
 * (inDialog=1). Page_Load restores or creates the filter on the first request and then binds the
 * dropdowns and sub-filters. Choosing a card records "Prehled" as the origin and redirects either
 * to the detail page (dialog) or to the tab page in the main frame.
 */
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.KartaZajisteni.Web.Core.SeznamKaret;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.Common.Lists;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
  public partial class KZ_Filtr : Controls.KZ_Filtr_AppUserControl<KZ_ZakladniEntita>
  {
    /// <summary>
    /// This overload reads nothing from the controls; the criteria are collected by the
    /// ZajisteniFiltr overload of GetData further down.
    /// </summary>
    public override void GetData(ref KZ_ZakladniEntita entity)
    {
    }

    #region Properties

    /// <summary>
    /// Filtr zajištění - nastaví se filtr, načte z něj hodnoty (=vstup i výstup).
    /// </summary>
    public ZajisteniFiltr Filtr
    {
      get { return filtr; }
      set { filtr = value; }
    }

    /// <summary>
    /// Set in Page_Load from session or as a new filter, and replaced by BindSeznamKaretZajisteni
    /// and kz_prehled_DataNeeded before each query; CreateFiltrSession stores this object in
    /// session.
    /// </summary>
    private ZajisteniFiltr filtr;

    /// <summary>
    /// Nacte se z URL parametru - pokud je true, pak je karta volana jinou kartou, jako dialog.
    /// </summary>
    private bool IsDialog
    {
      // True only when the inDialog request value is exactly "1"; every session read and write in
      // this control uses it to choose between the "sessionSparovani…" keys and the plain
      // "session…" keys.
      get { return Request["inDialog"] == "1"; }
    }

    #endregion

    #region Events

    /// <summary>
    /// Registers the three buttons as full-postback controls, so clicking them inside the
    /// UpdatePanel posts the whole page rather than doing a partial update; this runs on every
    /// Page_Load, postbacks included.
    /// </summary>
    private void RegisterButtonsAsTriggers()
    {
      ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnNova);
      ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnOK);
      ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnZpet);
    }

    /// <summary>
    /// Page_Load události
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

      // Restoration and binding happen only on the first request; on postbacks the controls keep
      // their state from view state.
      if (!IsPostBack)
      {
        // This reads the non-dialog origin key even in dialog mode; it only decides whether the
        // dialog's stored filter is discarded below.
        string navigFrom = Session["sessionNavigationFrom"] as string;

        // pokud to dané okno nezavolal jiný program v dialogu nebo nás nenavigovala jiná stránka zevnitř KZ (hodnota se udává v detailu)
        if (Request["InvokedFromMenu"] == "Yes" || (IsDialog && navigFrom != "Detail"))
        {
          // Opening from the menu, or opening as a dialog not coming back from Detail, starts with
          // an empty filter by clearing the three stored keys of the current mode.
          RemoveFiltrSession();
        }

        // vložení této kompozitní stránky na NavigationStack (nemusím si tedy pamatovat URL)
        if (Request["inDialog"] != "1")
          NavigationStack.GetNS().PushOrSetTopUrl(GetCurrentReturnUrl());


        // session pro Filtr, SkupinaZajisteni a TypZajisteni
        bool isButtonBack = false;

        // The four values come from the "sessionSparovani…" keys in dialog mode and the plain keys
        // otherwise; CreateFiltrSession writes the first three and SelectCard writes the origin.
        ZajisteniFiltr sessionContainer;
        SkupinyZajisteni? sessSkupinaZajisteni;
        SkupinyZajisteni_Typy? sessTypZajisteni;
        string navigationFrom;
        if (IsDialog)
        {
          sessionContainer = Session["sessionSparovaniFiltr"] as ZajisteniFiltr;
          sessSkupinaZajisteni = Session["sessionSparovaniSkupinaZajisteni"] as SkupinyZajisteni?;
          sessTypZajisteni = Session["sessionSparovaniTypZajisteni"] as SkupinyZajisteni_Typy?;
          navigationFrom = Session["sessionSparovaniNavigationFrom"] as string;
        }
        else
        {
          sessionContainer = Session["sessionFiltr"] as ZajisteniFiltr;
          sessSkupinaZajisteni = Session["sessionSkupinaZajisteni"] as SkupinyZajisteni?;
          sessTypZajisteni = Session["sessionTypZajisteni"] as SkupinyZajisteni_Typy?;
          navigationFrom = Session["sessionNavigationFrom"] as string;
        }

        // A stored filter means the user is coming back to this page, which is tracked as
        // isButtonBack.
        if (sessionContainer != null)
        {
          isButtonBack = true;

          // The stored keys are consumed here, so a later fresh load starts empty unless they are
          // saved again; BindPrehledKaret below saves them again when the list is re-bound.
          RemoveFiltrSession();
          Session.Remove("sessionNavigationFrom");

          // The restored filter becomes the current one, and BindFiltr later copies it into the
          // controls.
          Filtr = sessionContainer;

          // pokud se rusi filtr nebo je detail - ulozenim skodi
          if (navigationFrom == "Prehled" || navigationFrom == "Detail")
          {
            var inSparovani = Request["inSparovani"];
            Filtr.InSparovani = inSparovani;
            // When the origin was the overview or the detail, the query is run again with the
            // restored filter, taking InSparovani from the current request, so the user lands back
            // on the result list.
            var zajisteni = ZajisteniBll.Get_SeznamZajisteni_Filtered(Db.GetConnectionDB(), Filtr, CurrentUserName, CodeLanguage);
            BindPrehledKaret(zajisteni, sessSkupinaZajisteni, sessTypZajisteni);
          }
        }
        else
          Filtr = new ZajisteniFiltr(true);

        // The overview placeholder is shown only when returning with origin Prehled or Detail;
        // every other case shows the filter form.
        if (isButtonBack)
          if (navigationFrom == "Prehled" || navigationFrom == "Detail")
            SetControlVisibility(FiltrKombo.Prehled);
          else
            SetControlVisibility(FiltrKombo.Filter);
        else
          SetControlVisibility(FiltrKombo.Filter);

        // Passes null to each sub-filter's Bind before BindFiltr fills them from Filtr.
        Bind(null);

        //Zde zjistime id karty zajišťovacího instrumentu - potřebujeme jej pro DropDownListSkupinaZajisteni, aby se nám zobrazovaly jen ty načtené prvky, které značí skupinu zajišťovacího instrumentu.
        long idFiltrovaneKartyZajisteni;
        // TryParse leaves 0 when filtrovaneId is missing or not a number, so the check below
        // treats that as no card.
        long.TryParse(Request.Params["filtrovaneId"], out idFiltrovaneKartyZajisteni);

        int? skupinaZajisteniId = null;
        int? typZajisteni = null;

        // Decides checkbox visibility before the dropdowns are bound.
        SetFilterVisibility();

        // When a card id is given, that card's group and type limit both dropdowns to just those
        // values.
        if (idFiltrovaneKartyZajisteni > 0)
        {
          ZajisteniPure zajisteni = ObjectFactory.Get<ZajisteniPure>(Db.GetConnectionDB(), idFiltrovaneKartyZajisteni, CodeLanguage);

          skupinaZajisteniId = zajisteni.SkupinaZajisteniId;
          typZajisteni = zajisteni.TypZajisteniId;
        }

        // The order matters: the group dropdown must be bound before GetSkupinaZajisteni reads its
        // selection, and that selection decides which types LoadDataToTypZajisteni loads.
        LoadDataToSkupinaZajisteni(skupinaZajisteniId);
        SkupinyZajisteni? skupZajisteni = GetSkupinaZajisteni();
        LoadDataToTypZajisteni(skupZajisteni, typZajisteni);

        // BindFiltr selects the stored group and type and copies the text fields; with a fresh
        // filter the dropdown selections are looked up with value 0.
        BindFiltr(this.Filtr);

        // The group handler is re-run only for a real selection, so the type list and sub-filter
        // visibility match the group; NORMAL_DDL_NOT_SELECTED counts as no selection here.
        if (skupZajisteni != null && (int)skupZajisteni != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
          ddlSkupinaZajisteni_SelectedIndexChanged(ddlSkupinaZajisteni, new EventArgs());

        // The type handler always runs; the isButtonBack flag in TypZajisteniEventArgs makes it
        // skip the RebindKategorie call when the page is being restored.
        ddlTypZajisteni_SelectedIndexChanged(ddlTypZajisteni, new TypZajisteniEventArgs() { isButtonBack = isButtonBack });
      }

      // Runs on every request, because registrations with ScriptManager are not kept between
      // requests.
      RegisterButtonsAsTriggers();

      SetButtonsVisibility();
    }

    /// <summary>
    /// The checkbox is first made visible and then hidden when inSparovani is "1" or the task code
    /// is "ODM", so each call sets its state anew.
    /// </summary>
    private void SetFilterVisibility()
    {
      var inSparovani = Request["inSparovani"];
      bool odmitani = KodUloha == "ODM";
      cbVcetneZneplatnenychASparovanych.Visible = true;
      if (inSparovani == "1" || odmitani)
      {
        cbVcetneZneplatnenychASparovanych.Visible = false;
      }
    }

    /// <summary>
    /// The new-card button shows only when there is no task code, the user has write access and
    /// FiltrMode is neither 2 nor 3; the back button is hidden in dialog mode.
    /// </summary>
    private void SetButtonsVisibility()
    {
      bool rezimKodUlohy = !string.IsNullOrEmpty(KodUloha);

      btnNova.Visible = !rezimKodUlohy && (UzivatelskaPrava.HasUserRights(UserRights.UserOperations.WriteAccess)) && FiltrMode != 3 && !(FiltrMode == 2); 
      btnZpet.Visible = !IsDialog;
    }

    /// <summary>
    /// Builds the return URL used by the navigation stack: the main frame's parameters, or empty
    /// parameters when there is no main frame, with PgUrl always set to this control's path.
    /// </summary>
    protected override AppUrlParameters GetVirtualCurrentReturnUrl()
    {
      AppUrlParameters actPne;

      if (mMainFrame != null)
      {
        actPne = mMainFrame.GetParams();
        actPne.PgUrl = "KartaZajisteni/KZ_Filtr.ascx";
      }
      else
      {
        actPne = new AppUrlParameters();
        actPne.PgUrl = "KartaZajisteni/KZ_Filtr.ascx";
      }
      return actPne;
    }

    /// <summary>
    /// Redirects to the URL popped from the navigation stack for this control, passing the main
    /// frame's parameters; Redirect with false lets the request finish instead of ending it at
    /// once.
    /// </summary>
    protected void Back()
    {
      AppUrlParameters actPne = mMainFrame.GetParams();
      actPne.PgUrl = "KartaZajisteni/KZ_Filtr.ascx";
      Response.Redirect(NavigationStack.GetNS().PopUrl("KartaZajisteni/KZ_Filtr.ascx", actPne), false);
    }

    /// <summary>
    /// On the first request an idZajisteni in the URL jumps straight to that card through
    /// SelectCard, which redirects; this runs after the events and base pre-render.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
      base.OnPreRender(e);

      if (!IsPostBack)
      {
        long idZajist;
        long.TryParse(Request.Params["idZajisteni"], out idZajist);
        if (idZajist > 0)
          SelectCard(idZajist);
      }

      // In filter modes 2 and 3 the page gets its own vertical scrolling, and the back button
      // closes the browser window on the client; returning false stops the postback.
      if (FiltrMode == 3 || FiltrMode == 2)
      {
        // pokud jde o nové okno, je nutno řešit scrollování odlišně pro zrychlení
        div_kz_page.Style.Add("overflow-y", "auto");
        div_kz_page.Style.Add("overflow-x", "hidden");

        btnZpet.OnClientClick = "window.close(); return false;";
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Shows exactly one of the two placeholders: the filter form or the result overview.
    /// </summary>
    private void SetControlVisibility(FiltrKombo kontrol)
    {
      phFilter.Visible = kontrol == FiltrKombo.Filter;
      phPrehled.Visible = kontrol == FiltrKombo.Prehled;
    }

    /// <summary>
    /// With a group id the dropdown holds only that one group, read by id; without one it holds the
    /// whole code list. Value is Id and text is Popis.
    /// </summary>
    private void LoadDataToSkupinaZajisteni(int? skupinaZajisteniKVyfiltrovani)
    {
      List<Ciselnik_SkupinaZajisteni> list = new List<Ciselnik_SkupinaZajisteni>();
      if (skupinaZajisteniKVyfiltrovani != null)
      {
        var skupinaZajisteni = ObjectFactory.Get<Ciselnik_SkupinaZajisteni>(Db.GetConnectionDB(), (long)skupinaZajisteniKVyfiltrovani, CodeLanguage);
        list.Add(skupinaZajisteni);
      }
      else
      {
        list = ZajisteniBll.GetCiselnikList<Ciselnik_SkupinaZajisteni>(Db.GetConnectionDB(), (string)null, (string)null, "", true, CodeLanguage);
      }

      ddlSkupinaZajisteni.DataSource = list;
      ddlSkupinaZajisteni.DataValueField = "Id";
      ddlSkupinaZajisteni.DataTextField = "Popis";
      ddlSkupinaZajisteni.DataBind();
    }

    /// <summary>
    /// A null filter leaves the controls as they are; a null group or type becomes 0 through
    /// GetValueOrDefault before the dropdown value is selected.
    /// </summary>
    private void BindFiltr(ZajisteniFiltr filtr)
    {
      if (filtr == null)
        return;

      SelectCiselnikDdlValue<Ciselnik_SkupinaZajisteni>(ddlSkupinaZajisteni, filtr.SkupinaZajisteniId.GetValueOrDefault());
      // toto je neco jako nastav UCBU, UCCP -> a to modifikuje nastaveni BU, CP
      ddlSkupinaZajisteni_SelectedIndexChanged(ddlSkupinaZajisteni, new EventArgs());

      // The type is selected only after the group handler above, because that handler can reload
      // the type list and clear an earlier selection.
      SelectCiselnikDdlValue<Ciselnik_TypZajisteni>(ddlTypZajisteni, filtr.TypZajisteniId.GetValueOrDefault());

      cbVcetneZneplatnenychASparovanych.Checked = filtr.VcetneZneplatnenychASparovanych;

      ucIdentifikaceOsobyDluznika.Prijmeni = filtr.DluznikPrijmeni;
      ucIdentifikaceOsobyDluznika.Jmeno = filtr.DluznikJmeno;
      ucIdentifikaceOsobyDluznika.RC = filtr.DluznikRCICO;

      // pokud je v URL zadán parametr DluznikICO, jeho hodnota se vyplní do RC
      if (Request.QueryString["DluznikICO"] != null)
      {
        ucIdentifikaceOsobyDluznika.RC = Request.QueryString["DluznikICO"];
      }

      ucIdentifikaceOsobyPoskytovatele.Prijmeni = filtr.PoskytovatelPrijmeni;
      ucIdentifikaceOsobyPoskytovatele.Jmeno = filtr.PoskytovatelJmeno;
      ucIdentifikaceOsobyPoskytovatele.RC = filtr.PoskytovatelRCICO;

      tbNazev.Text = filtr.Nazev;
      tbKodZajisteni.Text = filtr.KodZajisteni;
      tbCisloZajisteni.Text = filtr.CisloZajisteni;
      tbIDKZ.Text = filtr.IDKZ;

      // Every sub-filter gets the whole filter, visible or not, and picks out its own fields.
      ucFiltrFinancniZajisteniBU.BindFiltr(filtr);
      ucFiltrFinancniZajisteniCP.BindFiltr(filtr);
      ucFiltrFinancniZajisteniSpoluucast.BindFiltr(filtr);
      ucFiltrNemovitost.BindFiltr(filtr);
      ucFiltrPohledavka.BindFiltr(filtr);
      ucFiltrPojisteni.BindFiltr(filtr);
      ucFiltrSmenkaAvalista.BindFiltr(filtr);
      ucFiltrSmenkaVystavce.BindFiltr(filtr);
      ucFiltrVecMovita.BindFiltr(filtr);
      ucFiltrZarukaBanka.BindFiltr(filtr);
      ucFiltrZarukaRucitel.BindFiltr(filtr);
      ucFiltrZarukaSpoludluznik.BindFiltr(filtr);
      ucFiltrZarukaStatni.BindFiltr(filtr);
      ucFiltrZarukaStatniInstituce.BindFiltr(filtr);
      ucFiltrZarukaFinancni.BindFiltr(filtr);
    }

    /// <summary>
    /// Načte data z controlu do filtru 
    /// Nacte karty pro vybrane SkupinaZajisteni a TypZajisteni.
    /// </summary>
    private void BindSeznamKaretZajisteni()
    {
      // Flow of a search: read the controls into a new filter, store it in session, query, drop
      // the card being paired, validate, then show the overview.
      long idFiltrovaneKartyProSparovani;
      ZajisteniFiltr filtr = new ZajisteniFiltr();

      GetData(ref filtr);
      this.Filtr = filtr;

      // The filter is stored in session before validation, so an empty or faulty filter is saved
      // too.
      CreateFiltrSession();

      SkupinyZajisteni? sk = GetSkupinaZajisteni();
      SkupinyZajisteni_Typy? typ = GetTypZajisteni();

      var inSparovani = Request["inSparovani"];
      this.filtr.InSparovani = inSparovani;
      this.filtr.KodUloha = KodUloha;
      // The query runs before the empty and error checks below, so it is executed even when its
      // result is then thrown away.
      var list = ZajisteniBll.Get_SeznamZajisteni_Filtered(Db.GetConnectionDB(), filtr, CurrentUserName, CodeLanguage);

      //Vyřadíme kartu, ke které hledáme kartu pro spárování
      long.TryParse(Request.Params["filtrovaneId"], out idFiltrovaneKartyProSparovani);
      // Removes the card for which a pair is being looked for; without filtrovaneId the id is 0,
      // so only a card with Id 0 would be removed.
      list.RemoveAll(pr => pr.Id == idFiltrovaneKartyProSparovani);

      // An empty filter keeps the filter form visible and shows the fixed message above it.
      if (filtr.FilterEmpty)
      {
        lblMess.Text = "Musí být zadány buď Dlužník nebo Poskytovatel nebo Číslo zajištění nebo (Skupina zajištění, Typ zajištění a odpovídající dynamické atributy)";
        return;
      }

      // An error shows the filter's HTML info on the filter form and stops; a warning shows it
      // above the overview and still binds the list.
      if (filtr.IsError)
      {
        lblMessPrehled.Text = string.Empty;
        lblMess.Text = filtr.FilterInfoHtml;
        return;
      }

      if (filtr.IsWarning)
      {
        lblMessPrehled.Text = filtr.FilterInfoHtml;
        lblMess.Text = string.Empty;
      }
      else
      {
        lblMessPrehled.Text = string.Empty;
        lblMess.Text = string.Empty;
      }

      SetControlVisibility(FiltrKombo.Prehled);

      BindPrehledKaret(list, sk, typ);
    }

    /// <summary>
    /// Saves the session values first, then builds the columns for the group and type before
    /// binding the rows, because the grid's columns depend on them.
    /// </summary>
    private void BindPrehledKaret(List<Zajisteni> zajisteni, SkupinyZajisteni? sk, SkupinyZajisteni_Typy? typ)
    {
      // sessions on other values
      CreateFiltrSession(sk, typ);

      kz_prehled.GenerateDynamicColumns(sk, typ);
      kz_prehled.Bind(zajisteni, sk, typ);
    }

    /// <summary>
    /// Returns the filtrovaneId from the request, or null when it is missing, not a number, zero or
    /// negative.
    /// </summary>
    private long? IdFiltrovaneKartyZajisteni()
    {
      long id;
      long.TryParse(Request.Params["filtrovaneId"], out id);
      if (id > 0)
        return id;
      return null;
    }

    /// <summary>
    /// Without a group the type dropdown holds one empty item with value "-1". With a type id it
    /// holds just that type; otherwise it holds all types of the group. The text field is
    /// DisplayField.
    /// </summary>
    private void LoadDataToTypZajisteni(SkupinyZajisteni? skupinaZajisteni, int? typZajisteniId)
    {
      if (skupinaZajisteni == null)
      {
        ddlTypZajisteni.Items.Clear();
        ddlTypZajisteni.Items.Add(new ListItem("", "-1"));
        return;
      }

      List<Ciselnik_TypZajisteni> list = new List<Ciselnik_TypZajisteni>();

      if (typZajisteniId != null)
      {
        var typZajisteni = ObjectFactory.Get<Ciselnik_TypZajisteni>(Db.GetConnectionDB(), (long)typZajisteniId, CodeLanguage);
        list.Add(typZajisteni);
      }
      else
      {
        list = ZajisteniBll.GetList_Ciselnik_TypZajisteni_Podle_IdSkupinyZajisteni(Db.GetConnectionDB(), (int)skupinaZajisteni, "", true, CodeLanguage);
      }
      
      ddlTypZajisteni.DataSource = list;
      ddlTypZajisteni.DataValueField = "Id";
      ddlTypZajisteni.DataTextField = "DisplayField";
      ddlTypZajisteni.DataBind();
    }

    /// <summary>
    /// Metoda pro ovladaní ruzných druhů filtrování - třídění.
    /// </summary>
    public void ShowControlsBy(KZ_ControlType typKontrolu, SkupinyZajisteni_Typy typZajisteni)
    {
      // Each sub-filter is visible only when its control type matches. Smenka_Avaliste shows both
      // the guarantor and the drawer filters, and both securities types show the CP filter.
      ucFiltrFinancniZajisteniBU.Visible = typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU;
      ucFiltrFinancniZajisteniCP.Visible = typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry || typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList;
      ucFiltrFinancniZajisteniSpoluucast.Visible = typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku;
      ucFiltrNemovitost.Visible = typKontrolu == KZ_ControlType.Nemovitost;

      // The receivable filter is hidden by default and shown only for the Pohledavka control type
      // and only for types where IsOdberatelNeeded is true.
      ucFiltrPohledavka.Visible = false;
      if (typKontrolu == KZ_ControlType.Pohledavka)
        ucFiltrPohledavka.Visible = IsOdberatelNeeded(typZajisteni);

      ucFiltrPojisteni.Visible = typKontrolu == KZ_ControlType.Pojisteni;
      ucFiltrSmenkaAvalista.Visible = typKontrolu == KZ_ControlType.Smenka_Avaliste;
      ucFiltrSmenkaVystavce.Visible = typKontrolu == KZ_ControlType.Smenka_Vystavce || typKontrolu == KZ_ControlType.Smenka_Avaliste;
      ucFiltrVecMovita.Visible = typKontrolu == KZ_ControlType.Movitost;
      ucFiltrZarukaBanka.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_BankovniZaruka;
      ucFiltrZarukaRucitel.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_Ruceni;
      ucFiltrZarukaSpoludluznik.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_Spoludluznik;
      ucFiltrZarukaStatni.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona;
      
      ucFiltrZarukaStatniInstituce.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni;

      ucFiltrZarukaFinancni.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_FinancniZaruka;
    }

    /// <summary>
    /// True for the six listed types; the three other listed types and every unlisted value fall
    /// through to default and return false.
    /// </summary>
    private bool IsOdberatelNeeded(SkupinyZajisteni_Typy typZajisteni)
    {
      switch (typZajisteni)
      {
        case SkupinyZajisteni_Typy.SmlouvaOHodinovemZajeti1:
        case SkupinyZajisteni_Typy.SmlouvaOHodinovemZajeti2:
        case SkupinyZajisteni_Typy.SmlouvaOHodinovemZajeti3:
        case SkupinyZajisteni_Typy.SmlouvaOHodinovemZajeti4:
        case SkupinyZajisteni_Typy.PrihlaseniKDlouhudobemuZajeti:
        case SkupinyZajisteni_Typy.PohledavZmocnenymInkasemSNPSplátkuAZlevneniem2:
          return true;

        case SkupinyZajisteni_Typy.PohledavZmocnenymInkasemSNPMOS:
        case SkupinyZajisteni_Typy.PohledavZmocnenymInkasemSLimitem:
        case SkupinyZajisteni_Typy.PohledavZmocnenymInkasemSNPSplátkuAZlevneniem:
        default:
          return false;
      }
    }


    /// <summary>
    /// Zobrazí filtrovací control odpovídající Skupině a Typu zajištění.
    /// </summary>
    public void ShowControlsBy(SkupinyZajisteni? skupinaZajisteni, SkupinyZajisteni_Typy? typZajisteni)
    {
      // "typKontrolu" rozhodne, jaké filtrovací UC bude zobrazeno
      var typKontrolu = ControlTypeHelper.GetControlTypeBySkupinaATyp(skupinaZajisteni, typZajisteni);

      // A null type is passed on as the enum's default value through GetValueOrDefault.
      ShowControlsBy(typKontrolu, typZajisteni.GetValueOrDefault());
    }

    /// <summary>
    /// Any value that parses as an integer is cast to the group enum, including the not-selected
    /// value; only an empty or non-numeric value gives null.
    /// </summary>
    private SkupinyZajisteni? GetSkupinaZajisteni()
    {
      int skupinaZajisteniId;
      SkupinyZajisteni? z = null;
      if (int.TryParse(ddlSkupinaZajisteni.SelectedValue, out skupinaZajisteniId))
        z = (SkupinyZajisteni)skupinaZajisteniId;

      return z;
    }

    private SkupinyZajisteni_Typy? GetTypZajisteni()
    {
      int typZajisteniId;
      SkupinyZajisteni_Typy? typ = null;
      // Unlike the group, the not-selected value NORMAL_DDL_NOT_SELECTED is turned into null here.
      if (int.TryParse(ddlTypZajisteni.SelectedValue, out typZajisteniId))
        if (typZajisteniId != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
          typ = (SkupinyZajisteni_Typy)typZajisteniId;

      return typ;
    }

    /// <summary>
    /// The dropdown selections take precedence; the arguments are used only where a dropdown gives
    /// null. Session.Add replaces any value already stored under the same key.
    /// </summary>
    private void CreateFiltrSession(SkupinyZajisteni? sk, SkupinyZajisteni_Typy? typ)
    {
      SkupinyZajisteni? skSes = GetSkupinaZajisteni();
      SkupinyZajisteni_Typy? typSes = GetTypZajisteni();

      skSes = skSes != null ? skSes : sk;
      typSes = typSes != null ? typSes : typ;

      // session for quick navigating back
      if (IsDialog)
      {
        Session.Add("sessionSparovaniFiltr", Filtr);
        Session.Add("sessionSparovaniSkupinaZajisteni", skSes);
        Session.Add("sessionSparovaniTypZajisteni", typSes);
      }
      else
      {
        Session.Add("sessionFiltr", Filtr);
        Session.Add("sessionSkupinaZajisteni", skSes);
        Session.Add("sessionTypZajisteni", typSes);
      }
    }

    /// <summary>
    /// Stores only what the dropdowns currently show.
    /// </summary>
    private void CreateFiltrSession()
    {
      CreateFiltrSession(null, null);
    }

    /// <summary>
    /// Removes only the filter, group and type keys of the current mode; the navigation-origin keys
    /// are removed elsewhere.
    /// </summary>
    private void RemoveFiltrSession()
    {
      if (IsDialog)
      {
        Session.Remove("sessionSparovaniFiltr");
        Session.Remove("sessionSparovaniSkupinaZajisteni");
        Session.Remove("sessionSparovaniTypZajisteni");
      }
      else
      {
        Session.Remove("sessionFiltr");
        Session.Remove("sessionSkupinaZajisteni");
        Session.Remove("sessionTypZajisteni");
      }
    }
    /// <summary>
    /// Metoda, která pomáhá zajisteni prepinani mezi seznamem a vybranou karticku
    /// </summary>
    protected void Nahradila_SelectedCard(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
      // Convert.ToInt64 throws when the command argument is not a number.
      long idZajisteni = Convert.ToInt64(e.CommandArgument);

      // For these two commands the id is swapped for the current version of the card; when none is
      // loaded an exception is thrown.
      if (e.CommandName == "PostBackSparovani" || e.CommandName == "SparovanaS")
      {
        // dohledá se aktuální karta k zadanému id
        var nactenaKarta = ObjectFactory.GetActual(Db.GetConnectionDB(), idZajisteni, CodeLanguage);

        if (!nactenaKarta.IsLoaded)
          throw new Exception(string.Format("Nenalezeno aktuální zajištění pro Id={0}", idZajisteni));

        idZajisteni = nactenaKarta.Id;      
      }

      SelectCard(idZajisteni);
    }

    #endregion

    #region UI Events

    /// <summary>
    /// Without filtrovaneId the type list is reloaded for the newly chosen group; with it, the
    /// single-type list from Page_Load is kept.
    /// </summary>
    protected void ddlSkupinaZajisteni_SelectedIndexChanged(object sender, EventArgs e)
    {
      SkupinyZajisteni? sk = GetSkupinaZajisteni();

      long? id = IdFiltrovaneKartyZajisteni();

      if (id == null) //Pokud v URL není parametr filtrovaneId, načte se seznam typů zajištění pro vybranou skupinu.
        LoadDataToTypZajisteni(sk, null);

      SkupinyZajisteni_Typy? typ = GetTypZajisteni();

      ShowControlsBy(sk, typ);

      // For the group FinZajKUcetStzUvKb with a chosen type, the movable-item filter rebinds its
      // categories for that type.
      if (sk != null && sk == SkupinyZajisteni.FinZajKUcetStzUvKb && typ != null)
        ucFiltrVecMovita.RebindKategorie((SkupinyZajisteni_Typy)typ);
    }

    /// <summary>
    /// Plain selection changes pass ordinary EventArgs, so the cast below gives null and the
    /// categories are always rebound; only Page_Load's restoring call can skip it.
    /// </summary>
    protected void ddlTypZajisteni_SelectedIndexChanged(object sender, EventArgs e)
    {
      SkupinyZajisteni? sk = GetSkupinaZajisteni();
      SkupinyZajisteni_Typy? typ = GetTypZajisteni();

      ShowControlsBy(sk, typ);

      if (sk != null && sk == SkupinyZajisteni.FinZajKUcetStzUvKb && typ != null)
      {
        TypZajisteniEventArgs args = e as TypZajisteniEventArgs;
        if (args != null && args.isButtonBack)
          return;

        ucFiltrVecMovita.RebindKategorie((SkupinyZajisteni_Typy)typ);
      }
    }

    /// <summary>
    /// Runs the search with the current control values.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
      BindSeznamKaretZajisteni();
    }

    private List<Zajisteni> Cast(object o)
    {
      var enumerable = (System.Collections.IEnumerable)o;

      var casted = new List<Zajisteni>(enumerable.Cast<Zajisteni>());

      return null;
    }

    /// <summary>
    /// The search runs first, so the filter is already in session before the navigation stack is
    /// updated and the page redirects.
    /// </summary>
    protected void btnNova_Click(object sender, EventArgs e)
    {
      BindSeznamKaretZajisteni();

      if (Request["inDialog"] != "1")
        NavigationStack.GetNS().PushOrSetTopUrl(GetCurrentReturnUrl());

      Redirect(null);
    }

    /// <summary>
    /// In pairing mode a script closes the window. With an empty stack nothing else happens, at
    /// nesting level 1 the method returns without redirecting, and otherwise it redirects to the
    /// popped URL.
    /// </summary>
    protected void btnZpet_Click(object sender, EventArgs e)
    {
      var inSparovani = Request["inSparovani"];
      if (inSparovani == "1")
      {
        ScriptManager.RegisterClientScriptBlock(this, GetType(), "vypnutiOknaSparovaniPriZpet", @"window.close();", true);
      }

      if (!NavigationStack.GetNS().IsEmpty)
      {
        if(NavigationStack.GetNS().NestingLevel == 1) {
          return;
        }

        string url = NavigationStack.GetNS().PopUrl("KartaZajisteni/KZ_Filtr.ascx");

        Response.Redirect(url, false);
      }
    }

    /// <summary>
    /// Returns to the filter form without running the query again; the controls still hold their
    /// values.
    /// </summary>
    protected void kz_prehled_onbackclicked(object sender, EventArgs e)
    {
      SetControlVisibility(FiltrKombo.Filter);
    }

    /// <summary>
    /// Tells the main frame, when one exists, that it should not be hidden, before redirecting to
    /// the chosen card.
    /// </summary>
    protected void kz_prehled_SelectedCard(object sender, GridViewCommandEventArgs e)
    {
      if (!ReferenceEquals(this.mMainFrame, null))
        this.mMainFrame.SetHiddenNoWait(false);
      long idZajisteni = Convert.ToInt64(e.CommandArgument);
      SelectCard(idZajisteni);
    }

    /// <summary>
    /// Stores "Prehled" as the origin so that Page_Load on return re-runs the query and shows the
    /// list; filtrmode defaults to "1".
    /// </summary>
    private void SelectCard(long idZajisteni)
    {
      Session.Add(IsDialog ? "sessionSparovaniNavigationFrom" : "sessionNavigationFrom", "Prehled");

      string filtrmode = Request["filtrmode"];
      var inSparovani = Request["inSparovani"];
      if (ReferenceEquals(filtrmode, null))
        filtrmode = "1";

      // A dialog opens the detail page directly with the pairing parameters; otherwise the main
      // frame opens the tab page "KZ_Zalozky.ascx" on tab "Rcb" with the card id.
      if (IsDialog)
      {
        string url = ResolveUrl("~/app/KartaZajisteni/Pages/KZ_Detail.aspx");

        AppUrlParameters appUrlParameters = new AppUrlParameters(GetSharedUrlParameters());
        var filtrovaneId = Request["filtrovaneId"];
        appUrlParameters.AddParameter("filtrovaneId", filtrovaneId);
        appUrlParameters.AddParameter("idZajisteni", idZajisteni.ToString());
        appUrlParameters.AddParameter("inDialog", "1");
        appUrlParameters.AddParameter("filtrmode", filtrmode);
        appUrlParameters.AddParameter("inSparovani", inSparovani);

        HttpContext.Current.Response.Redirect(url + '?' + appUrlParameters.GetUrlParamString(), false);
      }
      else
      {
        AppUrlParameters appUrlParams = new AppUrlParameters(GetSharedUrlParameters());
        appUrlParams.IdTab = "Rcb";
        appUrlParams.PgUrl = string.Format("KartaZajisteni/{0}", "KZ_Zalozky.ascx");
        appUrlParams.AddParameter("idZajisteni", idZajisteni.ToString());
        appUrlParams.AddParameter("filtrmode", filtrmode);
        appUrlParams.AddParameter("inSparovani", inSparovani);
        HttpContext.Current.Response.Redirect(MainFrame.PgUrl + '?' + appUrlParams.GetUrlParamString(), false);
      }
    }

    /// <summary>
    /// Rebuilds the filter from the controls and returns a fresh list for the overview. Unlike
    /// BindSeznamKaretZajisteni, it writes no session, does no empty or error check, sets no task
    /// code and removes no paired card.
    /// </summary>
    protected SeznamKaretZajisteni kz_prehled_DataNeeded()
    {
      ZajisteniFiltr filtr = new ZajisteniFiltr();
      GetData(ref filtr);
      this.Filtr = filtr;

      SkupinyZajisteni? skupinaZajisteni = GetSkupinaZajisteni();
      SkupinyZajisteni_Typy? typZajisteni = GetTypZajisteni();

      SetControlVisibility(FiltrKombo.Prehled);
      kz_prehled.GenerateDynamicColumns(skupinaZajisteni, typZajisteni);
      var inSparovani = Request["inSparovani"];
      this.filtr.InSparovani = inSparovani;
      var seznamKaret =  ZajisteniBll.Get_SeznamZajisteni_Filtered(Db.GetConnectionDB(), filtr, CurrentUserName, CodeLanguage);

      return new SeznamKaretZajisteni() { Seznam = seznamKaret, Skupina = skupinaZajisteni, Typ = typZajisteni };
    }

    /// <summary>
    /// Coming back from the detail shows the overview and runs the whole search again, which also
    /// saves the session.
    /// </summary>
    protected void kz_detail_onbacktoseznamkaret(object sender, EventArgs e)
    {
      SetControlVisibility(FiltrKombo.Prehled);
      // Nacti seznam karet
      BindSeznamKaretZajisteni();
    }

    /// <summary>
    /// The return URL is pushed before the search, and the origin is set to "Prehled" after it,
    /// outside dialog mode.
    /// </summary>
    public void kz_prehled_onnovaclicked(object sender, EventArgs e)
    {
      if (Request["inDialog"] != "1")
        NavigationStack.GetNS().PushOrSetTopUrl(GetCurrentReturnUrl());

      BindSeznamKaretZajisteni();

      Session.Add(IsDialog ? "sessionSparovaniNavigationFrom" : "sessionNavigationFrom", "Prehled");
    }
    #endregion

    #region usercontrols methods

    #region Control members

    // aby toto neinicializovalo nove Dto v EditAppUserControl objektu
    public override void Bind(KZ_ZakladniEntita entity)
    {
      // Each sub-filter's Bind gets null; ucFiltrZarukaFinancni is not in this list.
      ucFiltrNemovitost.Bind(null);
      ucFiltrFinancniZajisteniBU.Bind(null);
      ucFiltrFinancniZajisteniCP.Bind(null);
      ucFiltrFinancniZajisteniSpoluucast.Bind(null);
      ucFiltrPohledavka.Bind(null);
      ucFiltrPojisteni.Bind(null);
      ucFiltrSmenkaAvalista.Bind(null);
      ucFiltrSmenkaVystavce.Bind(null);
      ucFiltrVecMovita.Bind(null);
      ucFiltrZarukaBanka.Bind(null);
      ucFiltrZarukaRucitel.Bind(null);
      ucFiltrZarukaSpoludluznik.Bind(null);
      ucFiltrZarukaStatni.Bind(null);
      ucFiltrZarukaStatniInstituce.Bind(null);
    }

    public override void GetData(ref ZajisteniFiltr filtr)
    {
      // Empty strings become null so the filter sees them as unset; CisloZajisteni below is copied
      // as it is.
      filtr.DluznikPrijmeni = ucIdentifikaceOsobyDluznika.Prijmeni == "" ? null : ucIdentifikaceOsobyDluznika.Prijmeni;
      filtr.DluznikJmeno = ucIdentifikaceOsobyDluznika.Jmeno == "" ? null : ucIdentifikaceOsobyDluznika.Jmeno;
      filtr.DluznikRCICO = ucIdentifikaceOsobyDluznika.RC == "" ? null : ucIdentifikaceOsobyDluznika.RC;

      filtr.PoskytovatelPrijmeni = ucIdentifikaceOsobyPoskytovatele.Prijmeni == "" ? null : ucIdentifikaceOsobyPoskytovatele.Prijmeni;
      filtr.PoskytovatelJmeno = ucIdentifikaceOsobyPoskytovatele.Jmeno == "" ? null : ucIdentifikaceOsobyPoskytovatele.Jmeno;
      filtr.PoskytovatelRCICO = ucIdentifikaceOsobyPoskytovatele.RC == "" ? null : ucIdentifikaceOsobyPoskytovatele.RC;

      filtr.Nazev = tbNazev.Text == "" ? null : tbNazev.Text;
      filtr.KodZajisteni = tbKodZajisteni.Text == "" ? null : tbKodZajisteni.Text;
      filtr.IDKZ = tbIDKZ.Text == "" ? null : tbIDKZ.Text;
      filtr.CisloZajisteni = tbCisloZajisteni.Text;

      // An empty value gives a null id; any other value is parsed with Convert.ToInt64, so the
      // type dropdown's "-1" item becomes -1.
      if (ddlSkupinaZajisteni.SelectedValue != null && ddlSkupinaZajisteni.SelectedValue != "")
        filtr.SkupinaZajisteniId = Convert.ToInt64(ddlSkupinaZajisteni.SelectedValue);
      else
        filtr.SkupinaZajisteniId = null;

      if (ddlTypZajisteni.SelectedValue != null && ddlTypZajisteni.SelectedValue != "")
        filtr.TypZajisteniId = Convert.ToInt64(ddlTypZajisteni.SelectedValue);
      else
        filtr.TypZajisteniId = null;

      filtr.VcetneZneplatnenychASparovanych = cbVcetneZneplatnenychASparovanych.Checked;

      ///
      /// Poznamka: Nasledující řádky řesí pouze vybrání konkrétního controlu podle kteréhokoliv ze 2 parametrů
      /// 

      SkupinyZajisteni? sk = null;
      // The ids are cast to the enums only to find out which sub-filter holds the matching extra
      // criteria.
      if (filtr.SkupinaZajisteniId != null)
      {
        sk = (SkupinyZajisteni)(int)filtr.SkupinaZajisteniId;
      }
      SkupinyZajisteni_Typy? typ = null;
      if (filtr.TypZajisteniId != null)
      {
        typ = (SkupinyZajisteni_Typy)(int)filtr.TypZajisteniId;
      }

      KZ_ControlType controlType = ControlTypeHelper.GetControlTypeBySkupinaATyp(sk, typ);
      // EmptyControl stops after the common fields. The second if-chain is separate from the first
      // so that Smenka_Avaliste reads both the guarantor and the drawer filters; every other
      // control type reads exactly one sub-filter.
      if (controlType == KZ_ControlType.EmptyControl)
        return;
      else if (controlType == KZ_ControlType.Nemovitost)
        ucFiltrNemovitost.GetData(ref filtr);
      else if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU)
        ucFiltrFinancniZajisteniBU.GetData(ref filtr);
      else if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry || controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList)
        ucFiltrFinancniZajisteniCP.GetData(ref filtr);
      else if (controlType == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku)
        ucFiltrFinancniZajisteniSpoluucast.GetData(ref filtr);
      else if (controlType == KZ_ControlType.Pohledavka)
        ucFiltrPohledavka.GetData(ref filtr);
      else if (controlType == KZ_ControlType.Pojisteni)
        ucFiltrPojisteni.GetData(ref filtr);
      else if (controlType == KZ_ControlType.Smenka_Avaliste)
        ucFiltrSmenkaAvalista.GetData(ref filtr);

      if (controlType == KZ_ControlType.Smenka_Vystavce || controlType == KZ_ControlType.Smenka_Avaliste)
        ucFiltrSmenkaVystavce.GetData(ref filtr);
      else if (controlType == KZ_ControlType.Movitost)
        ucFiltrVecMovita.GetData(ref filtr);
      else if (controlType == KZ_ControlType.ZarukaRuceni_BankovniZaruka)
        ucFiltrZarukaBanka.GetData(ref filtr);
      else if (controlType == KZ_ControlType.ZarukaRuceni_Ruceni)
        ucFiltrZarukaRucitel.GetData(ref filtr);
      else if (controlType == KZ_ControlType.ZarukaRuceni_Spoludluznik)
        ucFiltrZarukaSpoludluznik.GetData(ref filtr);
      else if (controlType == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona)
        ucFiltrZarukaStatni.GetData(ref filtr);
      else if (controlType == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni)
        ucFiltrZarukaStatniInstituce.GetData(ref filtr);
      else if (controlType == KZ_ControlType.ZarukaRuceni_FinancniZaruka)
        ucFiltrZarukaFinancni.GetData(ref filtr);
    }
    #endregion
    #endregion
  }
}
