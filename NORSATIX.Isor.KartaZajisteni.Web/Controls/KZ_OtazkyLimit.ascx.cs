/*
 * Shows the questions attached to one limit inside a KZ_BaselII parent, and lets a user whose
 * roles match a question's group answer it as Missing, No or Yes. Show fills the read-only fields,
 * stores the limit id in a hidden field so it survives postbacks, and rebinds the grid. Row
 * binding picks a dropdown or a label for each row and records whether any row is editable. The
 * grid's DataBound handler then uses that flag to lock the card and reveal the save button. Saving
 * writes the answers, recomputes the limit result, may generate a task, logs, flags the change,
 * unlocks the card and hides the popup.
 */
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_OtazkyLimit : KZ_AppUserControl<Zajisteni>
    {
        protected Label lblSeznam;
        protected Label lblNazev;
        protected Label lblLimit;
        protected Label lblMaturita;
        protected ExtendedTextBox tbSeznam;
        protected ExtendedTextBox tbNazev;
        protected ExtendedTextBox tbLimit;
        protected ExtendedTextBox tbMaturita;
        protected ControlModeOverrider cmo;
        protected GridViewExtended gvOtazky;
        protected IsorButton btnUlozit;
        /// <summary>
        /// Carries the limit id from Show to later postbacks; Bind and btnUlozit_Click parse it
        /// with Convert.ToInt64, so Show must have set it before either runs.
        /// </summary>
        protected HiddenField hfIdLimit;
        protected HiddenField hfLimitType;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region IWithEntityDataControl

        public override void Bind(Zajisteni entity)
        {
        }

        public override void GetData(ref Zajisteni entity)
        {
        }

        #endregion IWithEntityDataControl

        #region public

        /// <summary>
        /// Hides the save button, which only gvOtazky_DataBound can reveal again after a successful
        /// lock, and picks edit mode only when the parent allows editing the card.
        /// </summary>
        public void Show(Limit limit)
        {
            btnUlozit.Visible = false;
            cmo.Mode = ControlMode.Normal;
            if (ParentControl.CanEditKZ)
            {
                cmo.Mode = ControlMode.Edit;
            }

            tbLimit.Text = limit.CastkaMena;
            tbNazev.Text = limit.Nazev;
            tbMaturita.Text = limit.Maturita;
            tbSeznam.Text = limit.PartnersLF;

            hfIdLimit.Value = limit.IdLimit.ToString();
            // Records the limit kind from IsKZLimit as "KZ" or "ESS".
            hfLimitType.Value = limit.IsKZLimit ? "KZ" : "ESS";

            // Binding comes after cmo.Mode is set because row binding reads the mode to choose
            // between dropdown and label.
            Bind();
        }
        #endregion public

        #region private

        /// <summary>
        /// Loads the questions for the stored limit id and the parent's IdZajisteni; DataBind
        /// raises RowDataBound for each row and then DataBound.
        /// </summary>
        protected void Bind()
        {
            gvOtazky.DataSource = OtazkaLimit.GetForLimit(Convert.ToInt64(hfIdLimit.Value), ParentControl.IdZajisteni);
            gvOtazky.DataBind();
        }

        /// <summary>
        /// Walks up the control tree to the nearest KZ_BaselII; every permission check, lock and
        /// popup call in this control goes through it.
        /// </summary>
        protected KZ_BaselII ParentControl
        {
            get { return this.FindFirstParentOfType<KZ_BaselII>(); }
        }

        #endregion private

        protected void gvOtazky_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows carry no OtazkaLimit, so only data rows are handled.
            if (e.Row.RowType != DataControlRowType.DataRow)
            {
                return;
            }

            OtazkaLimit otazkaLimit = e.Row.DataItem as OtazkaLimit;
            if (otazkaLimit != null)
            {
                Label lbl = e.Row.FindControl("lblOdpoved") as Label;
                ExtendedDropDownList ddl = e.Row.FindControl("ddlOdpoved") as ExtendedDropDownList;
                if (ddl != null && lbl != null)
                {
                    // One editable row is enough to set CanEditOtazky, which gvOtazky_DataBound
                    // checks after all rows are bound.
                    bool yesIamTheRightRole = ParentControl.CanUserEditAnswer(otazkaLimit.Skupina);
                    if (yesIamTheRightRole)
                    {
                        CanEditOtazky = true;
                    }

                    // A row can be answered only in edit mode and when the user's roles match the
                    // question's group; otherwise the answer is shown as text.
                    if (cmo.Mode == ControlMode.Edit && yesIamTheRightRole)
                    {
                        ddl.Visible = true;
                        lbl.Visible = false;
                        // Option values "NULL", "0" and "1" stand for Missing, No and Yes.
                        ddl.Items.Add(new ListItem("Missing", "NULL"));
                        ddl.Items.Add(new ListItem("No", "0"));
                        ddl.Items.Add(new ListItem("Yes", "1"));
                        // CommandArgument keeps the existing answer id, or "NULL" when there is
                        // none; CommandArgument2 keeps the question id that btnUlozit_Click uses
                        // as the dictionary key.
                        ddl.CommandArgument = !otazkaLimit.IdOdpoved.HasValue ? "NULL" : otazkaLimit.IdOdpoved.Value.ToString();
                        ddl.CommandArgument2 = otazkaLimit.IdOtazka.ToString();

                        ddl.SelectedBoolValueNullable = otazkaLimit.Odpoved;
                    }
                    else
                    {
                        ddl.Visible = false;
                        lbl.Visible = true;
                        // A null answer reads Missing, true reads Yes and false reads No, matching
                        // the dropdown texts.
                        if (otazkaLimit.Odpoved == null)
                        {
                            lbl.Text = "Missing";
                        }
                        else
                        {
                            lbl.Text = otazkaLimit.Odpoved.Value ? "Yes" : "No";
                        }
                    }
                }

                lbl = e.Row.FindControl("lblSkupina") as Label;
                if (lbl != null)
                {
                    // Shows the roles that may answer this question's group.
                    lbl.Text = ParentControl.GetUserRolesString(otazkaLimit.Skupina);
                }
            }
        }

        /// <summary>
        /// An ordinary property not kept in ViewState, so it reflects only rows bound in the
        /// current request.
        /// </summary>
        protected bool CanEditOtazky { get; set; }

        protected void btnUlozit_Click(object sender, EventArgs e)
        {
            // Read before saving so it can be compared with the result after saving.
            bool oldresult = OtazkaLimit.GetResult(Convert.ToInt64(hfIdLimit.Value), ParentControl.IdZajisteni);

            Dictionary<long, bool?> dict = new Dictionary<long, bool?>();
            foreach (GridViewRow row in gvOtazky.Rows)
            {
                ExtendedDropDownList ddl = row.FindControl("ddlOdpoved") as ExtendedDropDownList;
                long lngIdOtazka;
                // Only visible dropdowns, that is rows the user was allowed to edit, are
                // collected; a row whose CommandArgument2 does not parse as a long is skipped, and
                // a repeated question id would make Add throw.
                if (ddl != null && ddl.Visible && long.TryParse(ddl.CommandArgument2, out lngIdOtazka))
                {
                    dict.Add(lngIdOtazka, ddl.SelectedBoolValueNullable);
                }
            }
            // Nothing is saved when no row was editable.
            if (dict.Count > 0)
            {
                OtazkaLimit.SaveAnswers(ParentControl.IdZajisteni, Convert.ToInt64(hfIdLimit.Value), dict, UserIdentity.Current.Name);
            }

            bool wasGenerated = false;

            bool? newresult = null;
            // The limit is reloaded to get its partners for task generation; if it is not found,
            // no result is recomputed or stored.
            Limit limit = Limit.GetForId(Convert.ToInt64(hfIdLimit.Value));
            if (limit != null)
            {
                newresult = OtazkaLimit.GetResult(limit.IdLimit, ParentControl.IdZajisteni);
                // The comparison is between a bool and a bool?, so it holds when the result flips,
                // for example from false to true; the role check then excludes users in the named
                // role.
                if (oldresult != newresult && !NORSATIX.Isor.KartaZajisteni.Common.CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, "MIMEMEX_COL_CC"))
                {   // generate task (not for CC people)
                    Basel2Bll.GenerateBaslIITaskLimit(Db.GetConnectionDB(), ParentControl.IdZajisteni, limit.IdLimit, limit.Partneri.Select(x => x.IdPartner).ToArray(), UserIdentity.Current.IdUser, UserIdentity.Current.Name);
                    wasGenerated = true;
                }

                // Stores the new result; GetValueOrDefault turns a null into false.
                Limit.SetVysledek(KZ_ZakladniEntita.DbLibWrapperKZ.DBLib, ParentControl.IdZajisteni, limit.IdLimit, newresult.GetValueOrDefault());
            }
            // Logs the old and new result, the role check, the limit id and whether a task was
            // generated, whatever the outcome.
            KZLog.Write("BaselII_OtazkyLimit_Save_GenerateTask", $"OldResult={oldresult}, NewResult={newresult}, CCT={NORSATIX.Isor.KartaZajisteni.Common.CommonUserDirectory.IsInRole(UserIdentity.Current.IdUser, "MIMEMEX_COL_CC")}, LimitId={(limit != null ? limit.IdLimit.ToString() : "null")}, ZajisteniId={IdZajisteni}", $"Call={wasGenerated}", "", UserIdentity.Current.IdUser, UserIdentity.Current.Name);

            // Marks the card's Basel II data as changed even when no answers were saved.
            ZajisteniBll.SetBaselIIChanged(KZ_ZakladniEntita.DbLibWrapperKZ.DBLib, ParentControl.IdZajisteni);

            // Releases the lock taken in gvOtazky_DataBound, leaves edit mode and closes the
            // popup; this also runs when nothing was saved.
            ParentControl.UnlockKZ();
            cmo.Mode = ControlMode.Normal;
            ParentControl.HideOtazkyLimitMPE();
        }

        protected void ShowAgain()
        {
            // Asks the parent to show its popup holding this control again.
            ParentControl.ShowOtazkyLimitMPE();
        }

        protected void gvOtazky_DataBound(object sender, EventArgs e)
        {
            // The save button needs all three: at least one editable row, parent edit permission
            // and edit mode.
            if (CanEditOtazky && ParentControl.CanEditKZ && cmo.Mode == ControlMode.Edit)
            {
                bool lockedMe = false;
                // The button appears only if the parent's LockKZ returns true; btnUlozit_Click
                // later calls UnlockKZ.
                if (ParentControl.LockKZ(out lockedMe))
                {
                    btnUlozit.Visible = true;
                }
            }
        }
    }
}
