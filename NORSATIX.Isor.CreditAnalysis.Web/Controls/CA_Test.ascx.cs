using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Dotazniky.Controls;
using NORSATIX.Isor.Dotazniky.DAL;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    /// <summary>
    /// Loads questionnaire data by a fixed id on the first request. Button btnSave saves what was
    /// entered.
    /// </summary>
    public class CA_Test : IsorAppUserControl
    {
        protected Styles cssCa;
        protected UpdatePanel up;
        protected QuestionnaireControl qn;
        protected Button btnSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                qn.LoadData(1964471);
                qn.ReloadControls();
            }
        }


        protected void btn_Click(object sender, EventArgs e)
        {


        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            qn.SaveData();
        }
    }
}
