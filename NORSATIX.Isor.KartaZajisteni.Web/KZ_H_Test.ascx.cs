/*
 * History user control holding a label and one HistoryTextBox. Page_Load does nothing, DataBind
 * defers to the base class, and every other override throws NotImplementedException.
 */
using System;

using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_H_Test : KZ_H_AppUserControl<KZ_ZakladniEntita>
    {
        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        #region IDataControl Members

        public override void DataBind()
        {
            // Only forwards to the base DataBind; this class binds no data of its own.
            base.DataBind();
        }

        #endregion

        #region IKZ_AppUserControl Members
        public override void Bind(KZ_ZakladniEntita actualEntity, KZ_ZakladniEntita oldEntity)
        {
            throw new NotImplementedException();
        }

        public override void Bind(KZ_ZakladniEntita entity)
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref KZ_ZakladniEntita entity)
        {
            throw new NotImplementedException();
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
