/*
 * Filter panel for Nemovitost searches, made of four cascading drop-down lists (ddlKraj, ddlOkres,
 * ddlObec, ddlKatastr) and four number text boxes. Bind fills only ddlKraj from its code list.
 * Each SelectedIndexChanged handler reloads the next list from the parent's selected id and then
 * calls the next handler, so one change runs down to ddlKatastr. GetData copies the current
 * entries into a ZajisteniFiltr, turning empty text and empty selections into null. BindFiltr
 * pushes a saved filter back into the controls.
 */
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using DropDownList = NORSATIX.Isor.Web.UI.Controls.DropDownList;
using TextBox = NORSATIX.Isor.Web.UI.Controls.TextBox;


namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Filtr_Nemovitost : KZ_Filtr_AppUserControl<Nemovitost>
    {
        #region controls
        protected Label lblKraj;
        protected Label lblOkres;
        protected Label lblObec;
        protected Label lblKatastr;

        protected DropDownList ddlKraj;
        protected DropDownList ddlOkres;
        protected DropDownList ddlObec;
        protected DropDownList ddlKatastr;

        protected Label lblCisloLV;
        protected Label lblCisloParcely;
        protected Label lblCisloPopisne;
        protected Label lblCisloJednotky;

        protected TextBox tbCisloLV;
        protected TextBox tbCisloParcely;
        protected TextBox tbCisloPopisne;
        protected TextBox tbCisloJednotky;
        #endregion

        #region implemented subsystem
        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }
        #endregion

        #region static / non static variables
        #endregion

        #region config properties
        #endregion

        #region constants
        #endregion

        #region fill values
        /// <summary>
        /// On the first request only, the ddlKraj handler is run as if its selection had changed,
        /// so the dependent lists are filled or cleared to match whatever ddlKraj holds at that
        /// point.
        /// </summary>
        protected void Page_Load(Object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // The handler uses neither argument, so a null EventArgs is acceptable.
                ddlKraj_SelectedIndexChanged(ddlKraj, null);
            }
        }
        #endregion

        #region abstract methods
        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region implementation of abstract methods
        /// <summary>
        /// The entity is not read; only the ddlKraj list is loaded from the Ciselnik_Kraj code list
        /// in CodeLanguage, with Id as the item value and DisplayField as the shown text. The lower
        /// lists are filled only through the cascade handlers.
        /// </summary>
        public override void Bind(Nemovitost entity)
        {
            ddlKraj.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Kraj>(Db.GetConnectionDB(), null, null, "", true, CodeLanguage);
            ddlKraj.DataValueField = "Id";
            ddlKraj.DataTextField = "DisplayField";
            ddlKraj.DataBind();
        }

        /// <summary>
        /// Every filter field is assigned, nulls included, so fields the user emptied also
        /// overwrite earlier values in filtr.
        /// </summary>
        public override void GetData(ref ZajisteniFiltr filtr)
        {
            // An empty text box becomes null rather than "", e.g. "" gives null while "123" stays
            // "123".
            filtr.NemovitostCisloLV = (tbCisloLV.Text == "" ? null : tbCisloLV.Text);
            filtr.NemovitostCisloParcely = (tbCisloParcely.Text == "" ? null : tbCisloParcely.Text);
            filtr.NemovitostCisloPopisne = (tbCisloPopisne.Text == "" ? null : tbCisloPopisne.Text);
            filtr.NemovitostCisloJednotky = (tbCisloJednotky.Text == "" ? null : tbCisloJednotky.Text);

            // Item values are the Id field bound in the cascade, e.g. "12" becomes 12L; a
            // non-numeric value would make Convert.ToInt64 throw FormatException.
            if (ddlKraj.SelectedValue != null && ddlKraj.SelectedValue != "")
            {
                filtr.NemovitostKrajId = Convert.ToInt64(ddlKraj.SelectedValue);
            }
            else
            {
                filtr.NemovitostKrajId = null;
            }

            if (ddlOkres.SelectedValue != null && ddlOkres.SelectedValue != "")
            {
                filtr.NemovitostOkresId = Convert.ToInt64(ddlOkres.SelectedValue);
            }
            else
            {
                filtr.NemovitostOkresId = null;
            }

            if (ddlObec.SelectedValue != null && ddlObec.SelectedValue != "")
            {
                filtr.NemovitostObecId = Convert.ToInt64(ddlObec.SelectedValue);
            }
            else
            {
                filtr.NemovitostObecId = null;
            }

            // Only one ddlKatastr item can be chosen, so it is wrapped in a one-element list, e.g.
            // "705" gives [705].
            if (ddlKatastr.SelectedValue != null && ddlKatastr.SelectedValue != "")
            {
                filtr.NemovitostKatastrIds = new List<long>() { Convert.ToInt64(ddlKatastr.SelectedValue) };
            }
            else
            {
                filtr.NemovitostKatastrIds = null;
            }
        }


        /// <summary>
        /// Restores a saved filter into the controls. The text boxes take the stored strings
        /// directly, and each drop-down is selected only when its id is present; the cascade
        /// handlers are not run here.
        /// </summary>
        public void BindFiltr(ZajisteniFiltr filtr)
        {
            tbCisloLV.Text = filtr.NemovitostCisloLV;
            tbCisloParcely.Text = filtr.NemovitostCisloParcely;
            tbCisloPopisne.Text = filtr.NemovitostCisloPopisne;
            tbCisloJednotky.Text = filtr.NemovitostCisloJednotky;

            if (filtr.NemovitostKrajId != null)
            {
                // The ?? default(long) only unwraps the nullable; the null check above means 0 is
                // never passed.
                SelectCiselnikDdlValue<Ciselnik_Kraj>(ddlKraj, filtr.NemovitostKrajId ?? default(long));
            }
            if (filtr.NemovitostOkresId != null)
            {
                SelectCiselnikDdlValue<Ciselnik_Okres>(ddlOkres, filtr.NemovitostOkresId ?? default(long));
            }
            if (filtr.NemovitostObecId != null)
            {
                SelectCiselnikDdlValue<Ciselnik_Obec>(ddlObec, filtr.NemovitostObecId ?? default(long));
            }
            if (filtr.NemovitostKatastrIds != null && filtr.NemovitostKatastrIds.Count > 0)
            {
                // Only the first ddlKatastr id is applied, which matches GetData writing at most
                // one.
                this.SelectCiselnikDdlValue<Ciselnik_KatastralniUzemi>(ddlKatastr, filtr.NemovitostKatastrIds.FirstOrDefault());
            }
        }


        public override bool Validate()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region obsolete methods
        public override void GetData(ref Nemovitost entity)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region private methods
        #endregion

        #region control events
        /// <summary>
        /// Head of the cascade. It reloads ddlOkres for the chosen ddlKraj id, or empties ddlOkres
        /// when no valid id is selected, then hands on so that ddlObec and ddlKatastr follow.
        /// </summary>
        protected void ddlKraj_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idKraj = 0;
            // TryParse leaves idKraj at 0 for an empty, non-numeric or int-overflowing value,
            // which sends execution to the clearing branch.
            int.TryParse(ddlKraj.SelectedValue, out idKraj);

            if (idKraj > 0)
            {
                ddlOkres.DataSource = ZajisteniBll.GetList_Ciselnik_Okres_Podle_IdKraj(Db.GetConnectionDB(), idKraj, "", true, CodeLanguage);
                ddlOkres.DataValueField = "Id";
                ddlOkres.DataTextField = "DisplayField";
                ddlOkres.DataBind();
            }
            else
            {
                ddlOkres.Items.Clear();
            }

            // Called directly, because rebinding ddlOkres from code does not raise its
            // SelectedIndexChanged event.
            ddlOkres_SelectedIndexChanged(ddlOkres, null);
        }

        protected void ddlOkres_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idOkres = 0;
            int.TryParse(ddlOkres.SelectedValue, out idOkres);

            if (idOkres > 0)
            {
                ddlObec.DataSource = ZajisteniBll.GetList_Ciselnik_Obec_Podle_IdOkres(Db.GetConnectionDB(), idOkres, "", true, CodeLanguage);
                ddlObec.DataValueField = "Id";
                ddlObec.DataTextField = "DisplayField";
                ddlObec.DataBind();
            }
            else
            {
                ddlObec.Items.Clear();
            }

            ddlObec_SelectedIndexChanged(ddlObec, null);
        }

        /// <summary>
        /// Last step of the cascade: it only fills or clears ddlKatastr and calls nothing further.
        /// </summary>
        protected void ddlObec_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idObec = 0;
            int.TryParse(ddlObec.SelectedValue, out idObec);

            if (idObec > 0)
            {
                ddlKatastr.DataSource = ZajisteniBll.GetList_Ciselnik_Katastr_Podle_IdObec(Db.GetConnectionDB(), idObec, "", true, CodeLanguage);
                ddlKatastr.DataValueField = "Id";
                ddlKatastr.DataTextField = "DisplayField";
                ddlKatastr.DataBind();
            }
            else
            {
                ddlKatastr.Items.Clear();
            }
        }
        #endregion
    }
}
