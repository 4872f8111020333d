/*
 * Wraps the kz_detail child control and, during its own load, hands down the mMainFrame reference
 * it received, so the child works against the same main frame as this container.
 */
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.Web.UI.Controls;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Zalozky : KZ_AppUserControl<ZakladniEntita>
    {
        #region controls
        protected KZ_Detail kz_detail;
        #endregion

        #region implemented subsystem
        #endregion

        #region static / non static variables
        #endregion

        #region config properties
        #endregion

        #region constants
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Done in the parent's load, which ASP.NET raises before the child controls' Load, so
            // kz_detail already holds the frame when its own Load handlers run.
            kz_detail.mMainFrame = this.mMainFrame;
        }

        #region abstract methods
        #endregion

        #region implementation of abstract methods
        public override void Bind(ZakladniEntita entity)
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref ZakladniEntita entity)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region obsolete methods
        #endregion

        #region private methods
        #endregion
    }
}
