/*
 * Lists the Supervize records of a Zajisteni card in a grid and links each row to its protocol
 * view. Bind loads the records by card Id, empties the price fields on Workout cards for users
 * outside one group, and picks a protocol control path into pgUrl by the entity's type. It then
 * sorts the list by card version and binds it. The row data-bound handler builds each hyperlink
 * from pgUrl, and the row command redirects to the card version that a row names.
 */
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;


namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Supervize : KZ_AppUserControl<Zajisteni>
    {
        #region controls
        protected Label lblTooManyItems;
        protected Panel pnlScroll;
        protected GridView gvPropertySupervisionList;
        #endregion

        #region static / non static variables
        /// <summary>
        /// Set in Bind and read by the row data-bound handler that runs during DataBind, so it must
        /// be assigned before the grid binds.
        /// </summary>
        protected string pgUrl
        {
            get;
            set;
        }
        #endregion

        #region config properties

        readonly int PanelHeight = 1000; // Limity pro zobrazení
        readonly int PanelItemsCount = 20; // Limity pro zobrazení
        #endregion

        protected void Page_Load(Object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCiselniky();
            }
        }

        #region Abstract methods

        #endregion

        #region implementation of abstract methods
        public override void Bind(Zajisteni entity)
        {
            // Copied into a List so that the loop below and Sort can work on it in place.
            List<Supervize> listSupervizi = new List<Supervize>(SupervizeBll.GetSupervizeByIdZajisteni(Db.GetConnectionDB(), entity.Id));

            // Workout cards hide both usual prices (ObvyklaCena and ObvyklaCenaBudouci) from users
            // outside the MIMEMEX_WORKOUT_SUPPORT group. The values are nulled in the list before
            // binding, so they never reach the grid.
            if (entity.Workout && !RM.UserDb.IsUserInGroup(UserIdentity.Current, Db.GetConnection(), "MIMEMEX_WORKOUT_SUPPORT"))
            {
                foreach (Supervize s in listSupervizi)
                {
                    s.ObvyklaCena = null;
                    s.ObvyklaCenaBudouci = null;
                }
            }

            // The full list is still bound past MaxListLength, and the label only warns. Above
            // PanelItemsCount rows, the scroll panel is fixed at PanelHeight pixels.
            if (listSupervizi.Count > MaxListLength)
            {
                lblTooManyItems.Visible = true;
            }
            if (listSupervizi.Count > PanelItemsCount)
            {
                pnlScroll.Height = PanelHeight;
            }
            // Checked in the order Nemovitost, then Movitost; the chosen path becomes PgUrl in
            // every row's link.
            if (entity is Nemovitost)
            {
                pgUrl = "Mimemex/ValuationSupervisionProtocolView.ascx";
            }
            else if (entity is Movitost)
            {
                pgUrl = "Mimemex/ValuatMovSupervisionProtocolView.ascx";
            }
            else
            {
                pgUrl = "NeznamaSupervize.TODO";
            }

            // Nullable.Compare sorts ascending by VerzeKarty with null versions first, e.g. null,
            // 1, 3.
            listSupervizi.Sort((Supervize a, Supervize b) => { return Nullable.Compare(a.VerzeKarty, b.VerzeKarty); });
            gvPropertySupervisionList.DataSource = listSupervizi;
            gvPropertySupervisionList.DataBind();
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
            get { return base.Subsystem; }
        }

        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            return base.GetCurrentReturnUrl();
        }

        /// <summary>
        /// Načtení a nabindování ciselníků
        /// </summary>
        public override void BindCiselniky()
        {
        }

        /// <summary>
        /// Handles the VerzeKarty command. Among the card's history it finds the version whose
        /// CisloVerze equals the row's CommandArgument and redirects to that version's Id.
        /// </summary>
        protected void gvPropertySupervisionList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "VerzeKarty")
            {
                if (IdZajisteni == null)
                {
                    throw new Exception("IdZajisteni je null");
                }
                // The card is reloaded to get its KodZajisteni, because the history is looked up
                // by code, not by Id.
                Zajisteni objectToCheck = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), IdZajisteni.Value, CodeLanguage);

                List<ZajisteniPure> karta = ZajisteniBll.Get_HistorieZajisteni(Db.GetConnectionDB(), objectToCheck.KodZajisteni, CodeLanguage);
                long vybranaVerze;
                // A non-numeric argument leaves vybranaVerze at 0, so only a history entry with
                // CisloVerze 0 could match.
                long.TryParse(e.CommandArgument.ToString(), out vybranaVerze);

                ZajisteniPure z = karta.Where(zz => zz.CisloVerze == vybranaVerze).FirstOrDefault();
                if (z == null)
                {
                    throw new Exception("Tato verze zajištení neexistuje.");
                }

                Redirect(z.Id, true);
                return;
            }
        }

        /// <summary>
        /// Only data rows are filled; header and footer rows carry no Supervize item.
        /// </summary>
        protected void gvPropertySupervisionList_ItemDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HyperLink hlSupervision = e.Row.FindControl("hlSupervize") as HyperLink;
                Supervize supervize = (Supervize)e.Row.DataItem;

                hlSupervision.Text = supervize.KodDokladu;
                // The link goes to the main frame's PgUrl with the document Id and the pgUrl from
                // Bind, e.g. IdDocument=42&PgUrl=Mimemex/ValuationSupervisionProtocolView.ascx.
                hlSupervision.NavigateUrl = String.Format("{0}?IdTab=MIMEMEX&IdDocument={1}&PgUrl={2}",
                       MainFrame.PgUrl, supervize.IdDokladu, pgUrl);
            }
        }
        #endregion

        #region obsolete methods
        #endregion

        #region private methods
        #endregion
    }
}
