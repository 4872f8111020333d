/*
 * Declares what a popup window must provide: a read-only script name, plus operations to
 * initialize, show and close the window.
 */
using NORSATIX.Isor.Common.DRAVIDOR;
using NORSATIX.Isor.KartaZajisteni.Web.Properties;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne
{
    public interface IPopupWindow
    {
        /// <summary>
        /// Only a getter is declared, so callers can read the script name but cannot set it through
        /// this interface.
        /// </summary>
        string ScriptName
        {
            get;
        }

        void Initialize();

        void Show();

        void Close();
    }
}
