/*
 * An editor for a bill of exchange (Smenka) whose number of guarantors is chosen in a dropdown
 * from 1 to 20. The markup declares a fixed set of guarantor sub-controls named by the
 * uniqueAvalistId prefix plus an index. HandlePhAvaliste shows the first N of them and hides and
 * clears the rest. The screen mode is kept in view state and pushed down to the dropdown and to
 * every guarantor control on each load. Bind and GetData move data between the entity's guarantor
 * list and the visible sub-controls by index.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using cz.belletix.isor.Frame;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Detail_Smenka : KZ_AppUserControl<Smenka>
    {
        /// <summary>
        /// ID prefix of the guarantor sub-controls; appending the index gives the control ID, for
        /// example index 3 gives uniqueAvalistId3.
        /// </summary>
        public const string uniqueAvalistId = "uniqueAvalistId";

        protected Label lblPocetAvalistu;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlPocetAvalistu;
        protected Panel phAvaliste;
        /// <summary>
        /// Indexes 0 through 20 are declared here. HandlePhAvaliste looks up every one of them, so
        /// each must exist in the markup.
        /// </summary>
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId0;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId1;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId2;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId3;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId4;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId5;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId6;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId7;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId8;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId9;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId10;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId11;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId12;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId13;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId14;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId15;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId16;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId17;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId18;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId19;
        protected KZ_Detail_Smenka_Avalist uniqueAvalistId20;

        #region EVENTS
        protected void Page_Load(object sender, EventArgs e)
        {
            // The stored mode is reapplied on every load, including postbacks, so the dropdown and
            // all guarantor controls stay in that mode. The dropdown is then bound only on the
            // first request.
            SetScreenMode(this.ScreenMode);

            if (!IsPostBack)
            {
                BindCiselniky();
            }
        }
                        
        public KZ_ScreenMode ScreenMode
        {
            // Kept under a key that includes ClientID, so several instances on one page do not
            // share a mode. The getter casts directly and needs SetScreenMode to have run on an
            // earlier request.
            get { return (KZ_ScreenMode)ViewState["ScreenMode" + ClientID]; }
            set { ViewState["ScreenMode" + ClientID] = value; }
        }

        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            this.ScreenMode = screenMode;
            // jestlize je stranka v rezimu View, nemuze se menit pocet otevrenych avalistu
            this.SetScreenMode(this.ddlPocetAvalistu, screenMode);
            // Walks the panel's direct children and passes the mode only to those that are
            // guarantor controls; other controls are skipped.
            foreach (Control control in this.phAvaliste.Controls)
            {
                KZ_Detail_Smenka_Avalist kzAvalist = control as KZ_Detail_Smenka_Avalist;
                if (kzAvalist != null)
                {
                    kzAvalist.SetScreenMode(screenMode);
                }
            }
        }
        #endregion
                
        #region PUBLIC METHODS
        /// <summary>
        /// Nabindování objektu
        /// </summary>
        /// <param name="entity">Model</param>
        public override void Bind(Smenka entity)
        {
            // Selects the dropdown item whose text and value are the guarantor count written as a
            // string.
            this.ddlPocetAvalistu.SelectValue( new System.Web.UI.WebControls.ListItem(entity.PocetAvalistu.ToString(), entity.PocetAvalistu.ToString()));
            // Entity guarantor i is bound to the sub-control with index i. The Avaliste list
            // therefore needs at least PocetAvalistu entries.
            for (int i = 0; i < entity.PocetAvalistu; i++)
            {
                KZ_Detail_Smenka_Avalist avalist;
                avalist = this.FindAvalistControl(i);
                avalist.Visible = true;
                avalist.Bind(entity.Avaliste[i]);
            }
            // Hides and clears every sub-control past the count. For a count of 3, indexes 0 to 2
            // stay visible and 3 to 20 are reset.
            this.HandlePhAvaliste();
        }
        private KZ_Detail_Smenka_Avalist FindAvalistControl(int id)
        {
            // Returns null when no child with that ID exists, or when the child found is not a
            // guarantor control.
            return (this.phAvaliste.FindControl(uniqueAvalistId + id)) as KZ_Detail_Smenka_Avalist;
        }
        /// <summary>
        /// Vyplnění objektu daty z obrazovky
        /// </summary>
        /// <param name="entity">Model</param>
        public override void GetData(ref Smenka entity)
        {
            // The count and list are nulled first, so an empty dropdown selection leaves both
            // null.
            ClearEntity(ref entity);
            if (!string.IsNullOrEmpty(this.ddlPocetAvalistu.SelectedValue))
            {
                long pocetAvalistu = Convert.ToInt64(this.ddlPocetAvalistu.SelectedValue);
                entity.PocetAvalistu = pocetAvalistu;
                // The list is created only for a positive count. Each item is a new SmenkaDetail,
                // obtained from ObjectFactory with the database connection and the current
                // language, and then filled from the sub-control with the same index.
                if (pocetAvalistu > 0)
                {
                    // The list capacity is taken from the panel's child count rather than the
                    // selected count; only pocetAvalistu items are added.
                    entity.Avaliste = new List<SmenkaDetail>(this.phAvaliste.Controls.Count);
                    for (int i = 0; i < pocetAvalistu; i++)
                    {
                        KZ_Detail_Smenka_Avalist kzAvalist = FindAvalistControl(i);
                        SmenkaDetail avalist = ObjectFactory.Get<SmenkaDetail>(cz.belletix.isor.Frame.Db.GetConnectionDB(), this.CodeLanguage);
                        kzAvalist.GetData(ref avalist);
                        entity.Avaliste.Add(avalist);
                    }
                }
            }
        }
        private static void ClearEntity(ref Smenka entity)
        {
            entity.PocetAvalistu = null;
            entity.Avaliste = null;            
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }
        #endregion PUBLIC METHODS



        #region OVERRIDE

        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        public override void BindCiselniky()
        {
            List<int> items = new List<int>();
            // Offers counts 1 to 20, so zero guarantors cannot be chosen from this list, and 1 is
            // preselected.
            for (int i = 1; i < 21; i++)
            {
                items.Add(i);
            }
            this.ddlPocetAvalistu.DataSource = items;
            this.ddlPocetAvalistu.DataBind();
            this.ddlPocetAvalistu.SelectValue( new ListItem("1","1"));
            // Applies the default count straight away, leaving only the first guarantor visible.
            this.HandlePhAvaliste();
        }

        #endregion OVERRIDE

        protected void ddlPocetAvalistu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.HandlePhAvaliste();
        }

        private void HandlePhAvaliste()
        {
            // The dropdown always holds a numeric value here, because BindCiselniky fills it and
            // selects 1 on the first request.
            Int32 pocetAvalistu = Convert.ToInt32(this.ddlPocetAvalistu.SelectedValue.ToString());
            for (int i = 0; i < pocetAvalistu; i++)
            {
                KZ_Detail_Smenka_Avalist avalist = this.FindAvalistControl(i);
                avalist.Visible = true;
            }
            // Indexes from the count up to 20 are hidden and cleared. Lowering the count therefore
            // discards what was entered in the guarantors that are dropped.
            for (int i = pocetAvalistu; i < 21; i++)
            {
                KZ_Detail_Smenka_Avalist avalist = this.FindAvalistControl(i);
                avalist.Visible = false;
                avalist.ClearControl();
            }
        }
    }
}
