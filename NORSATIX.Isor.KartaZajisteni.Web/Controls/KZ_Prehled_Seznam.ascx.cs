/*
 * Shows a list of security cards in one of several type-specific grids. A caller first calls
 * GenerateDynamicColumns with a group and type. That call stores them in fields, picks the single
 * grid to show and toggles its optional columns. Bind then casts the entities to that grid's row
 * type, binds them and styles each row by state through gv_RowDataBound. Row commands leave the
 * control as the SelectedCard and ViewedCard events, while gv_SeznamKZ_dataneeded pulls a fresh
 * list, group and type from the DataNeeded handler. The two links in each row are registered with
 * the page ScriptManager on every binding and again on each postback.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;

#endregion

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Prehled_Seznam : KZ_AppUserControl<List<Zajisteni>>
    {
        /// <summary>
        /// Background of the row whose view link was last clicked. SetGridrowColor clears all other
        /// rows to Color.Empty before applying it.
        /// </summary>
        private readonly Color SelectedRowColor = Color.Yellow;

        /// <summary>
        /// Height given to pnlScroll when the list has more than PanelItemsCount items. For
        /// example, 25 items give a 600 pixel scroll panel, while 20 items leave the height unset.
        /// </summary>
        private readonly int PanelHeight = 600;
        private readonly int PanelItemsCount = 20;

        /// <summary>
        /// The row links are registered again on each postback because ScriptManager registrations
        /// last only for the current request. The empty code-table bind runs only on first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            RegisterLinksAsTriggers();

            if (!IsPostBack)
            {
                BindCiselniky();
            }
        }

        /// <summary>
        /// On postback, re-registers the links of the grid that matches the stored group and type,
        /// for rows rebuilt from view state rather than rebound. The two fields are plain instance
        /// fields, so they hold only values set earlier in the same request. GetActualGrid sends
        /// any unmatched control type to the mismatch grid.
        /// </summary>
        private void RegisterLinksAsTriggers()
        {
            if (IsPostBack)
            {
                var typKontrolu = ControlTypeHelper.GetControlTypeBySkupinaATyp(skupinaZajisteni, typZajisteni);

                var grid = GetActualGrid(typKontrolu);

                foreach (GridViewRow row in grid.Rows)
                {
                    // lnkKod is made to cause a full postback, while lnkName causes an
                    // asynchronous partial-page postback.
                    var lnk1 = row.FindControl("lnkKod") as LinkButton;
                    var lnk2 = row.FindControl("lnkName") as LinkButton;

                    ScriptManager.GetCurrent(Page).RegisterPostBackControl(lnk1);
                    ScriptManager.GetCurrent(Page).RegisterAsyncPostBackControl(lnk2);
                }
            }
        }

        /// <summary>
        /// Must run before Bind(List) because it stores the group and type that Bind and the
        /// postback link registration read. Each grid is compared against a different control type,
        /// so at most one grid ends up visible, and a type that matches none leaves all of them
        /// hidden.
        /// </summary>
        public void GenerateDynamicColumns(SkupinyZajisteni? skZajisteni, SkupinyZajisteni_Typy? typyZajisteni)
        {
            skupinaZajisteni = skZajisteni;
            typZajisteni = typyZajisteni;

            var typKontrolu = ControlTypeHelper.GetControlTypeBySkupinaATyp(skZajisteni, typyZajisteni);

            gvSeznamKZ_FinZajisteni_BU_TU.Visible =
                typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU;
            gvSeznamKZ_FinZajisteni_SpoluucastNaRiziku.Visible =
                typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku;
            gvSeznamKZ_FinZajisteni_PodilovyList.Visible =
                typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList;
            gvSeznamKZ_FinZajisteni_CennePapiry.Visible =
                typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry;
            gvSeznamKZ_Nemovitost.Visible = typKontrolu == KZ_ControlType.Nemovitost;

            // The grid and column 6 are hidden first and then re-shown as needed, so neither keeps
            // its state from a previous type.
            gvSeznamKZ_Movitost.Visible = false;
            if (typKontrolu == KZ_ControlType.Movitost)
            {
                gvSeznamKZ_Movitost.Columns[6].Visible = false;
                gvSeznamKZ_Movitost.Visible = true;

                // Column 6 appears only for these three movable types; every other movable type
                // keeps it hidden.
                if (typyZajisteni == SkupinyZajisteni_Typy.MovitostPlodinyINeseklizene
                    || typyZajisteni == SkupinyZajisteni_Typy.MovitostPlodinyVPotu
                    || typyZajisteni == SkupinyZajisteni_Typy.MovitostZaplaceno)
                {
                    gvSeznamKZ_Movitost.Columns[6].Visible = true;
                }
            }

            gv_SeznamKZ_Pojisteni.Visible = typKontrolu == KZ_ControlType.Pojisteni;
            gv_SeznamKZ_Zaruky_BankovniZaruka.Visible =
                typKontrolu == KZ_ControlType.ZarukaRuceni_BankovniZaruka;
            gv_SeznamKZ_Zaruky_Ruceni.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_Ruceni;
            gv_SeznamKZ_Zaruky_StatniZarukaZeZakona.Visible =
                typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona;
            gv_SeznamKZ_Zaruky_StatniZarukaOstatni.Visible =
                typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni;
            gv_SeznamKZ_Zaruky_Spoludluznik.Visible = typKontrolu == KZ_ControlType.ZarukaRuceni_Spoludluznik;
            gv_SeznamKZ_Zaruky_Financni.Visible =
                typKontrolu == KZ_ControlType.ZarukaRuceni_FinancniZaruka;

            // Same reset pattern: columns 4 and 5 start hidden and are shown only when
            // IsOdberatelNeeded holds for the type. typyZajisteni.Value requires a type to be
            // present once the control type is Pohledavka.
            gv_SeznamKZ_Pohledavky.Visible = false;
            if (typKontrolu == KZ_ControlType.Pohledavka)
            {
                gv_SeznamKZ_Pohledavky.Columns[4].Visible = false;
                gv_SeznamKZ_Pohledavky.Columns[5].Visible = false;
                gv_SeznamKZ_Pohledavky.Visible = true;
                if (IsOdberatelNeeded(typyZajisteni.Value))
                {
                    gv_SeznamKZ_Pohledavky.Columns[4].Visible = true;
                    gv_SeznamKZ_Pohledavky.Columns[5].Visible = true;
                }
            }

            gv_SeznamKZ_Smeny_Avaliste.Visible = typKontrolu == KZ_ControlType.Smenka_Avaliste;
            gv_SeznamKZ_Smeny_Vystavce.Visible = typKontrolu == KZ_ControlType.Smenka_Vystavce;
            gv_SeznamKZ_Ostatni.Visible = typKontrolu == KZ_ControlType.OstatniZajisteni
                                          || typKontrolu == KZ_ControlType.FinancniZajisteni_Ostatni;
            gv_SeznamKZ_Mismatch.Visible = typKontrolu == KZ_ControlType.Mismatch;
        }

        /// <summary>
        /// Returns true for the six receivable types listed, which get the extra columns 4 and 5 in
        /// the receivables grid. Any other type yields false.
        /// </summary>
        private bool IsOdberatelNeeded(SkupinyZajisteni_Typy typZajisteni)
        {
            switch (typZajisteni)
            {
                case SkupinyZajisteni_Typy.PohledavkaKrytaAkreditivem:
                case SkupinyZajisteni_Typy.PohledavkaKrytaAkreditivemZajistujiciho:
                case SkupinyZajisteni_Typy.PohledavkaKrytaAkreditivemSRegresnimPravem:
                case SkupinyZajisteni_Typy.PohledavkaKrytaAkreditivemZajistujiciho_sRegres:
                case SkupinyZajisteni_Typy.PohledavkaStojiciOdZVytazitelneSouhrnnePohl:
                case SkupinyZajisteni_Typy.PohledavkaVerejnoPravni:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// "select" is forwarded unchanged to SelectedCard subscribers, while "view" highlights the
        /// clicked row and reports the card id. Command names are compared case-sensitively. A
        /// command argument that is not a valid Int64 makes Int64.Parse throw.
        /// </summary>
        protected void gvSeznamKZ_rowCommand(object sender, GridViewCommandEventArgs e)
        {

            if (e.CommandName == "select" && SelectedCard != null)
                SelectedCard(sender, e);

            if (e.CommandName == "view")
            {
                SetGridrowColor(sender, e.CommandSource);

                BindSubTables(Int64.Parse(e.CommandArgument.ToString()));
            }
        }

        /// <summary>
        /// Asks the DataNeeded subscriber for a new list together with its group and type, then
        /// binds it with those values rather than the stored fields. The event is invoked without a
        /// null check, so a subscriber must be attached before this runs.
        /// </summary>
        protected void gv_SeznamKZ_dataneeded()
        {
            var typKontrolu = ControlTypeHelper.GetControlTypeBySkupinaATyp(skupinaZajisteni, typZajisteni);

            var result = DataNeeded();
            Bind(result.Seznam, result.Skupina, result.Typ);
        }

        /// <summary>
        /// Passes the id to ViewedCard subscribers; with none attached, nothing happens.
        /// </summary>
        private void BindSubTables(long idKartyZajisteni)
        {
            if (ViewedCard != null)
                ViewedCard(idKartyZajisteni);
        }

        /// <summary>
        /// Every item must be a T, otherwise Cast throws InvalidCastException while the list is
        /// built. The row handler is attached before DataBind so that styling and link registration
        /// run for every row this binding creates.
        /// </summary>
        private void BindAndInitGrid<T>(GridView gv, List<Zajisteni> entity)
        {
            gv.RowDataBound += gv_RowDataBound;
            gv.DataSource = new List<T>(entity.Cast<T>());
            gv.DataBind();
        }

        private void SetDataSource<T>(GridView gv, List<Zajisteni> entity)
        {
            gv.DataSource = new List<T>(entity.Cast<T>());
        }

        /// <summary>
        /// Highlights the first row, if there is one, with SelectedRowColor.
        /// </summary>
        private void InitGridRowColor(GridView gv)
        {
            if (gv.Rows.Count > 0)
            {
                var row = gv.Rows[0];
                row.BackColor = SelectedRowColor;
            }
        }

        /// <summary>
        /// Header, footer and pager rows are skipped. Terminated cards get the class ukoncene, the
        /// three cancelled states get zrusene, and any other state keeps the grid's default row
        /// class. The DataItem must be a Zajisteni for the cast to succeed.
        /// </summary>
        protected void gv_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                RegisterLinksAsTriggers(e);

                var zajisteni = (Zajisteni) e.Row.DataItem;

                if (zajisteni.StavZajisteniId == (int) StavyZajisteni.Ukoncene)
                    e.Row.CssClass = "ukoncene";

                if (zajisteni.StavZajisteniId == (int) StavyZajisteni.Zrusene
                    || zajisteni.StavZajisteniId == (int) StavyZajisteni.Zrusene_Platne
                    || zajisteni.StavZajisteniId == (int) StavyZajisteni.Zrusene_Neplatne)

                    e.Row.CssClass = "zrusene";
            }
        }

        /// <summary>
        /// Per-row variant used during data binding. It gives the two links the same roles as the
        /// postback path does.
        /// </summary>
        private void RegisterLinksAsTriggers(GridViewRowEventArgs e)
        {
            var lnk1 = e.Row.FindControl("lnkKod") as LinkButton;
            var lnk2 = e.Row.FindControl("lnkName") as LinkButton;

            ScriptManager.GetCurrent(Page).RegisterPostBackControl(lnk1);
            ScriptManager.GetCurrent(Page).RegisterAsyncPostBackControl(lnk2);
        }

        /// <summary>
        /// Clears every row's background, then colours the row holding the clicked link. It expects
        /// the link to sit directly in a cell, so that lnk.Parent.Parent is the GridViewRow. If the
        /// source is not a LinkButton or the chain leads elsewhere, no row stays highlighted.
        /// </summary>
        private void SetGridrowColor(object sender, object commandSource)
        {
            var gv = (GridView) sender;
            foreach (GridViewRow gvRow in gv.Rows)
                gvRow.BackColor = Color.Empty;


            var lnk = commandSource as LinkButton;
            if (lnk?.Parent != null)
            {
                var row = lnk.Parent.Parent as GridViewRow;
                if (row != null)
                    row.BackColor = SelectedRowColor;
            }
        }

        /// <summary>
        /// Sizes column 2 of the mismatch grid to the largest width needed by any item's control
        /// type. For example, one Nemovitost and one Pojisteni item give max(0, 600) = 600, then
        /// max(600, 280) = 600. An empty list, or one with only types that have no case, leaves the
        /// width at 0.
        /// </summary>
        private void SetMismatchTypeColumn(List<Zajisteni> entity)
        {
            int width = 0;

            foreach (var item in entity)
            {
                // Both ids must have values, since .Value on a null one throws
                // InvalidOperationException.
                var typKontrolu = ControlTypeHelper.GetControlTypeBySkupinaATyp((SkupinyZajisteni) item.SkupinaZajisteniId.Value, (SkupinyZajisteni_Typy) item.TypZajisteniId.Value);

                switch (typKontrolu)
                {
                    case KZ_ControlType.Mismatch:
                        width = Math.Max(width, 130);
                        break;

                    case KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU:
                        width = Math.Max(width, 280);
                        break;
                    case KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku:
                        width = Math.Max(width, 220);
                        break;
                    case KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList:
                        width = Math.Max(width, 170);
                        break;
                    case KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry:
                        width = Math.Max(width, 510);
                        break;
                    case KZ_ControlType.Nemovitost:
                        width = Math.Max(width, 600);
                        break;
                    case KZ_ControlType.Movitost:
                        width = Math.Max(width, 460);
                        break;
                    case KZ_ControlType.Pojisteni:
                        width = Math.Max(width, 280);
                        break;
                    case KZ_ControlType.ZarukaRuceni_BankovniZaruka:
                        width = Math.Max(width, 180);
                        break;
                    case KZ_ControlType.ZarukaRuceni_Ruceni:
                        width = Math.Max(width, 260);
                        break;
                    case KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona:
                        width = Math.Max(width, 190);
                        break;
                    case KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni:
                        width = Math.Max(width, 400);
                        break;
                    case KZ_ControlType.ZarukaRuceni_Spoludluznik:
                        width = Math.Max(width, 220);
                        break;
                    case KZ_ControlType.ZarukaRuceni_FinancniZaruka:
                        width = Math.Max(width, 140);
                        break;
                    case KZ_ControlType.OstatniZajisteni:
                        width = Math.Max(width, 130);
                        break;
                    case KZ_ControlType.Pohledavka:
                        width = Math.Max(width, 400);
                        break;
                    case KZ_ControlType.Smenka_Avaliste:
                        width = Math.Max(width, 130);
                        break;
                    case KZ_ControlType.Smenka_Vystavce:
                        width = Math.Max(width, 190);
                        break;
                }
            }

            gv_SeznamKZ_Mismatch.Columns[2].ItemStyle.Width = width;
        }

        /// <summary>
        /// Control types map to grids here exactly as in GetActualGrid and GenerateDynamicColumns,
        /// so the grid bound is the one made visible for the same group and type. Keep the three in
        /// step when adding a type. A control type with no branch binds nothing.
        /// </summary>
        private void Bind(List<Zajisteni> entity, SkupinyZajisteni? skupina, SkupinyZajisteni_Typy? typ)
        {
            // MaxListLength comes from the base class; this method only ever switches the label
            // on.
            if (entity.Count > MaxListLength)
                lblTooManyItems.Visible = true;

            // The height is reset first, so a short list bound after a long one loses the fixed
            // height.
            pnlScroll.Height = default(Unit);
            if (entity.Count > PanelItemsCount)
                pnlScroll.Height = PanelHeight;

            var typKontrolu = ControlTypeHelper.GetControlTypeBySkupinaATyp(skupina, typ);
            if (typKontrolu == KZ_ControlType.Mismatch)
            {
                // The mismatch grid binds items as ZajisteniPure, with its type column sized from
                // the items first.
                SetMismatchTypeColumn(entity);
                BindAndInitGrid<ZajisteniPure>(gv_SeznamKZ_Mismatch, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU)
            {
                BindAndInitGrid<FinancniZajisteniUcet>(gvSeznamKZ_FinZajisteni_BU_TU, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku)
            {
                BindAndInitGrid<FinancniZajisteniUcet>(gvSeznamKZ_FinZajisteni_SpoluucastNaRiziku, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList)
            {
                BindAndInitGrid<FinancniZajisteniCennePapiry>(gvSeznamKZ_FinZajisteni_PodilovyList, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry)
            {
                BindAndInitGrid<FinancniZajisteniCennePapiry>(gvSeznamKZ_FinZajisteni_CennePapiry, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.Nemovitost)
            {
                BindAndInitGrid<Nemovitost>(gvSeznamKZ_Nemovitost, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.Movitost)
            {
                BindAndInitGrid<Movitost>(gvSeznamKZ_Movitost, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.Pojisteni)
            {
                BindAndInitGrid<Pojisteni>(gv_SeznamKZ_Pojisteni, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_BankovniZaruka)
            {
                BindAndInitGrid<BankovniZaruka>(gv_SeznamKZ_Zaruky_BankovniZaruka, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_Ruceni)
            {
                BindAndInitGrid<Ruceni>(gv_SeznamKZ_Zaruky_Ruceni, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona)
            {
                BindAndInitGrid<StatniZaruka>(gv_SeznamKZ_Zaruky_StatniZarukaZeZakona, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni)
            {
                BindAndInitGrid<StatniZaruka>(gv_SeznamKZ_Zaruky_StatniZarukaOstatni, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_Spoludluznik)
            {
                BindAndInitGrid<Spoludluznik>(gv_SeznamKZ_Zaruky_Spoludluznik, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_FinancniZaruka)
            {
                BindAndInitGrid<FinancniZaruka>(gv_SeznamKZ_Zaruky_Financni, entity);
                return;
            }

            // FinancniZajisteni_Ostatni shares the general other-security grid and its
            // OstatniZajisteni row type.
            if (typKontrolu == KZ_ControlType.OstatniZajisteni
                || typKontrolu == KZ_ControlType.FinancniZajisteni_Ostatni)
            {
                BindAndInitGrid<OstatniZajisteni>(gv_SeznamKZ_Ostatni, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.Pohledavka)
            {
                BindAndInitGrid<Pohledavka>(gv_SeznamKZ_Pohledavky, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.Smenka_Avaliste)
            {
                BindAndInitGrid<Smenka>(gv_SeznamKZ_Smeny_Avaliste, entity);
                return;
            }

            if (typKontrolu == KZ_ControlType.Smenka_Vystavce)
            {
                BindAndInitGrid<Smenka>(gv_SeznamKZ_Smeny_Vystavce, entity);
                return;
            }
        }

        /// <summary>
        /// Returns the grid for a control type without changing visibility. Mismatch and any type
        /// not listed give the mismatch grid.
        /// </summary>
        private GridView GetActualGrid(KZ_ControlType typKontrolu)
        {
            if (typKontrolu == KZ_ControlType.Mismatch)
                return gv_SeznamKZ_Mismatch;

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU)
                return gvSeznamKZ_FinZajisteni_BU_TU;

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku)
                return gvSeznamKZ_FinZajisteni_SpoluucastNaRiziku;

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList)
                return gvSeznamKZ_FinZajisteni_PodilovyList;

            if (typKontrolu == KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry)
                return gvSeznamKZ_FinZajisteni_CennePapiry;

            if (typKontrolu == KZ_ControlType.Nemovitost)
                return gvSeznamKZ_Nemovitost;

            if (typKontrolu == KZ_ControlType.Movitost)
                return gvSeznamKZ_Movitost;

            if (typKontrolu == KZ_ControlType.Pojisteni)
                return gv_SeznamKZ_Pojisteni;

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_BankovniZaruka)
                return gv_SeznamKZ_Zaruky_BankovniZaruka;

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_Ruceni)
                return gv_SeznamKZ_Zaruky_Ruceni;

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona)
                return gv_SeznamKZ_Zaruky_StatniZarukaZeZakona;

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni)
                return gv_SeznamKZ_Zaruky_StatniZarukaOstatni;

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_Spoludluznik)
                return gv_SeznamKZ_Zaruky_Spoludluznik;

            if (typKontrolu == KZ_ControlType.ZarukaRuceni_FinancniZaruka)
                return gv_SeznamKZ_Zaruky_Financni;

            if (typKontrolu == KZ_ControlType.OstatniZajisteni
                || typKontrolu == KZ_ControlType.FinancniZajisteni_Ostatni)
                return gv_SeznamKZ_Ostatni;

            if (typKontrolu == KZ_ControlType.Pohledavka)
                return gv_SeznamKZ_Pohledavky;

            if (typKontrolu == KZ_ControlType.Smenka_Avaliste)
                return gv_SeznamKZ_Smeny_Avaliste;

            if (typKontrolu == KZ_ControlType.Smenka_Vystavce)
                return gv_SeznamKZ_Smeny_Vystavce;

            return gv_SeznamKZ_Mismatch;
        }

        #region Base overrides

        /// <summary>
        /// Uses the group and type stored by the last GenerateDynamicColumns call on this instance.
        /// </summary>
        public override void Bind(List<Zajisteni> entity)
        {
            Bind(entity, skupinaZajisteni, typZajisteni);
        }

        public override void GetData(ref List<Zajisteni> entity)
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

        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Events


        /// <summary>
        /// Raised for the "select" command with the original grid sender and command arguments.
        /// </summary>
        public event GridViewCommandEventHandler SelectedCard;

        /// <summary>
        /// Receives the card id parsed from a "view" command argument.
        /// </summary>
        public event ViewedCardEventHandler ViewedCard;

        /// <summary>
        /// Its result supplies Seznam, Skupina and Typ to gv_SeznamKZ_dataneeded.
        /// </summary>
        public event SeznamKaretDataNeededEventHandler DataNeeded;

        #endregion

        #region Properties

        /// <summary>
        /// Set only by GenerateDynamicColumns and null until that call. Bind(List) and the postback
        /// link registration read it.
        /// </summary>
        private SkupinyZajisteni? skupinaZajisteni;

        private SkupinyZajisteni_Typy? typZajisteni;

        #endregion

        #region Others

        /// <summary>
        /// Page_Load calls this on first load; it loads nothing.
        /// </summary>
        public override void BindCiselniky()
        {
        }

        #endregion
    }
}
