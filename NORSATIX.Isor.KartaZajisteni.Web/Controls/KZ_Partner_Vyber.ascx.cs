/*
 * Searches partners through PartneriBll using three text filters, shows up to 200 matches in a
 * grid with one radio button or checkbox per row, and hands the chosen partners to the host
 * through the VybratPartnery_Click event. The selectors are plain HTML inputs written into each
 * row on RowCreated. On postback the chosen row indexes are read back from Request.Form and turned
 * into partner ids through the grid's DataKeys. The grid must therefore still hold the keys of the
 * last search when the select button is clicked. Selection then reloads each partner by id and
 * resets the control before raising the event.
 */
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Partner_Vyber : KZ_AppUserControl<KZ_ZakladniEntita>
    {
        #region Events
        //Zvoli partnery a predá je dál
        public delegate void VybratPartneryEventHandler(object sender, VybratPartneryEventArgs e);
        /// <summary>
        /// Raised after selection with one Partner per selected row; in single-select mode with no
        /// radio checked, the list holds a single null entry.
        /// </summary>
        public event VybratPartneryEventHandler VybratPartnery_Click;
        public event EventHandler ZavritPartnery_Click;
        #endregion

        protected Label lblNazevPrijmeni;
        protected Label lblJmeno;
        protected Label lblIcoRc;
        protected TextBox tbNazevPrijmeni;
        protected TextBox tbJmeno;
        protected TextBox tbIcoRc;
        protected UpdatePanel UpdatePanel1;
        protected Label lblInfoMessage;
        protected GridView gvPartneri;
        protected Button btnVybratPartnery;
        protected Button btnVyhledat;
        protected MessageBox msgAlert;

        /// <summary>
        /// Chooses checkboxes (any number of rows) over radio buttons (one row) in the grid, and so
        /// decides how the selection is read back from the form.
        /// </summary>
        public bool MultiSelect { get; set; }
        /// <summary>
        /// When true, the search passes the partner ids of providers held in
        /// KZ_Detail_Poskytovatele whose validity covers the current moment.
        /// </summary>
        public bool IsPoskytovatele { get; set; }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCiselniky();
                ClearControl();
            }
        }

        public void ClearControl()
        {
            gvPartneri.DataSource = null;
            gvPartneri.DataBind();

            // The asterisk is the starting value of each filter, so a freshly cleared control
            // passes the emptiness check in btnVyhledat_Click.
            tbIcoRc.Text = "*";
            tbJmeno.Text = "*";
            tbNazevPrijmeni.Text = "*";

            lblInfoMessage.Text = "";

            btnVybratPartnery.Visible = false;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

        protected void btnVyhledat_Click(object sender, EventArgs e)
        {
            try
            {
                lblInfoMessage.Text = "";

                // Only the name and ID fields count here, so a search with just tbJmeno filled is
                // refused; fields still holding the starting asterisk are not empty and pass.
                if (String.IsNullOrEmpty(tbNazevPrijmeni.Text) && String.IsNullOrEmpty(tbIcoRc.Text))
                {
                    ClearControl();
                    lblInfoMessage.Text = "Musíte zadat alespoň Název/Přijmení či Ičo/Rč";
                    return;
                }

                // One timestamp is taken so every provider is checked against the same moment.
                DateTime teraz = DateTime.Now;

                var poskytovateleIds = new List<long>();

                if (IsPoskytovatele)
                {
                    // A provider is kept only if PlatnostOd <= now <= PlatnostDo, with both ends
                    // inclusive; when IsPoskytovatele is false the list passed on stays empty.
                    poskytovateleIds = KZ_Detail_Poskytovatele.Poskytovatele.Values.Select(pos => pos._poskytovatel).ToList()
                        .Where(p => teraz >= p.PlatnostOd && teraz <= p.PlatnostDo)
                        .Select(p => p.IdPartner).ToList();
                }

                IEnumerable<Partner> odpoved = PartneriBll.GetFilteredPartneri(
                    Db.GetConnectionDB(),
                    tbNazevPrijmeni.Text.NormalizeSearchString(),
                    tbJmeno.Text.NormalizeSearchString(),
                    tbIcoRc.Text.NormalizeSearchString(),
                    poskytovateleIds,
                    CurrentUserName);

                // A result of exactly 201 items is reported as exceeding the limit, while the grid
                // below still shows only the first 200; Count() may enumerate the sequence again
                // on each call.
                if (odpoved.Count() == 201)
                {
                    lblInfoMessage.Text = "Počet vyhledaných karet zajištění přesahuje číslo 200";
                }

                // When nothing matches, the grid is cleared and the select button hidden, so no
                // rows from an earlier search can be picked.
                if (odpoved.Count() == 0)
                {
                    ClearControl();
                    lblInfoMessage.Text = "Kriteria nevyhovují žádnému záznamu";
                    return;
                }

                // Row indexes 0 to 199 of this bind become the selector input values and the
                // indexes into DataKeys on the next postback.
                gvPartneri.DataSource = odpoved.Take(200);
                gvPartneri.DataBind();


                btnVybratPartnery.Visible = true;
            }
            catch (Exception ex)
            {
                // Search failures are shown in the message box with the message, the inner message
                // and the stack trace instead of propagating.
                Alert(getMessage(ex));
            }
        }

        protected void btnVybratPartnery_Click(object sender, EventArgs e)
        {
            try
            {
                VybratPartneryEventArgs evArgs = new VybratPartneryEventArgs();
                // The keys are copied into a list here because ClearControl below rebinds the grid
                // to null, after which DataKeys no longer hold these rows.
                List<long> idList = new List<long>(GetSelectedDataKeys());
                evArgs.Partneri = new List<Partner>();

                foreach (long i in idList)
                {
                    Partner p = null;
                    // -1 marks that no radio was selected; it is still added to the list as a null
                    // partner rather than skipped.
                    if (i != -1)
                        p = PartneriBll.GetPartnerById(Db.GetConnectionDB(), i, CurrentUserName);

                    evArgs.Partneri.Add(p);
                }

                // The reset runs before the event, so the host receives a control that is already
                // back in its starting state.
                ClearControl();

                if (VybratPartnery_Click != null)
                    VybratPartnery_Click(this, evArgs);
            }
            catch (Exception ex)
            {
                Alert(ex.ToString());
            }
        }

        /// <summary>
        /// Joins the exception message, the inner exception's message if there is one, and the
        /// stack trace, each on its own line.
        /// </summary>
        private string getMessage(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Message:" + ex.Message + Environment.NewLine);
            if (ex.InnerException != null)
            {
                sb.Append("Inner Message:" + ex.InnerException.Message + Environment.NewLine);
            }

            sb.Append("Stack:" + ex.StackTrace);

            return sb.ToString();
        }

        public void Alert(string aText)
        {
            msgAlert.ShowMessage(aText);
        }

        /// <summary>
        /// Escapes backslash, double quote, single quote, CR and LF for use inside a JavaScript
        /// string literal; backslash is replaced first so the backslashes added by later pairs are
        /// not doubled again, e.g. the text a"b becomes a\"b.
        /// </summary>
        public static string ConvertStringForJS(string text)
        {
            string[] pairs = new string[] { "\\", "\\\\", "\"", "\\\"", "'", "\\'", "\r", "\\r", "\n", "\\n" };
            for (int i = 0; i < pairs.Length; i += 2)
                text = text.Replace(pairs[i], pairs[i + 1]);
            return text;
        }

        public override void Bind(KZ_ZakladniEntita entity)
        {
        }

        public override void GetData(ref KZ_ZakladniEntita entity)
        {
        }

        public override bool Validate()
        {
            return true;
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            return null;
        }

        public override void BindCiselniky()
        {
        }

        /// <summary>
        /// Runs whenever a row is created, including when the grid is rebuilt from view state on
        /// postback, so the selector HTML is present on every render.
        /// </summary>
        protected void gvPartneri_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The row template is expected to contain a Literal with the ID gvSelector.
                Literal literal = (Literal)e.Row.FindControl("gvSelector");

                if (MultiSelect)
                    literal.Text = GetCheckBoxHtml(e.Row.RowIndex);
                else
                    literal.Text = GetRadioButtonHtml(e.Row.RowIndex);
            }
        }

        /// <summary>
        /// All radios share one name, so the browser posts only the checked one under
        /// selectorRadioButton, with its row index as the value.
        /// </summary>
        private string GetRadioButtonHtml(int rowIndex)
        {
            return "<input type=\"radio\" name=\"selectorRadioButton\" id=\"" + rowIndex + "\" value=\"" + rowIndex + "\"/>";
        }

        private string GetCheckBoxHtml(int rowIndex)
        {
            // Each checkbox has its own name, suffixed with the row index, and only checked boxes
            // are posted; e.g. checking rows 0 and 3 posts selectorCheckBox0=0 and
            // selectorCheckBox3=3.
            return "<input type=\"checkbox\" name=\"selectorCheckBox" + rowIndex + "\"  id=\"" + rowIndex + "\" value=\"" + rowIndex + "\"/>";
        }

        /// <summary>
        /// Returns the data keys in form order in multi-select mode, or a single key (possibly -1)
        /// in single-select mode.
        /// </summary>
        private IEnumerable<long> GetSelectedDataKeys()
        {
            var result = new List<long>();

            if (MultiSelect)
                result.AddRange(GetSelectedDataKeysFromCheckBoxes());
            else
                result.Add(GetSelectedDataKeyFromRadioButtons());

            return result;
        }

        private IEnumerable<long> GetSelectedDataKeysFromCheckBoxes()
        {
            // Scans every posted field name for the checkbox prefix; the posted value, not the
            // name suffix, gives the row index.
            string[] keys = Request.Form.AllKeys;
            foreach (var key in keys)
            {
                if (key.StartsWith("selectorCheckBox"))
                {
                    int id = Convert.ToInt32(Request.Form[key]);
                    // The row index picks the key from the DataKeys of the grid's last bind, and
                    // the key is expected to be a boxed long.
                    long dataKeyId = (long)gvPartneri.DataKeys[id].Value;
                    yield return dataKeyId;
                }
            }
        }

        /// <summary>
        /// Translates the posted radio row index into that row's data key, keeping -1 when nothing
        /// was selected.
        /// </summary>
        private long GetSelectedDataKeyFromRadioButtons()
        {
            int selectedRowIndex = GetSelectedRowIndexFromRadioButton();

            long dataKeyId = -1;

            if (selectedRowIndex != -1)
                dataKeyId = (long)gvPartneri.DataKeys[selectedRowIndex].Value;

            return dataKeyId;
        }

        private int GetSelectedRowIndexFromRadioButton()
        {
            // A missing or empty radio field means no row was chosen and yields -1.
            if (String.IsNullOrEmpty(Request.Form["selectorRadioButton"]))
                return -1;

            return Convert.ToInt32(Request.Form["selectorRadioButton"]);
        }
    }

    public class VybratPartneryEventArgs
    {
        public List<Partner> Partneri { get; set; }
    }
}
