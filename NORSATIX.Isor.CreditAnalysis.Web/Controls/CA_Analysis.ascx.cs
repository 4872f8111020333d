using System;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Web.UI;
using isrRcbAnalysisFolder = cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    /// <summary>
    /// Spis uverove analyzy v ramci (PgUrl=CreditAnalysis/CA_Analysis.ascx&amp;IdFolder=..&amp;Tab=..): nacte
    /// obrazovku zalozky (bez Tab analyzu podle procesu spisu, SIMPLE / STANDART) a drzi jeji rezim
    /// (prohlizeni / editace), ktery obrazovky ctou a nastavuji u nadrazeneho prvku. QN=typ__m|r (odkaz z grafu)
    /// otevre standardni analyzu na tom dotazniku.
    /// </summary>
    public class CA_Analysis : CA_BaseControl, IChangeableModeControl
    {
        protected PlaceHolder phTab;

        public ControlMode Mode
        {
            get { return ViewState["Mode"] == null ? ControlMode.Default : (ControlMode)ViewState["Mode"]; }
            set { ViewState["Mode"] = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            isrRcbAnalysisFolder folder = new isrRcbAnalysisFolder(Db.GetConnectionDB(), Db.GetConnectionWF(), Convert.ToInt64(Request.QueryString["IdFolder"]));
            string qn = Request.QueryString["QN"];
            string tab = string.IsNullOrEmpty(qn) ? Request.QueryString["Tab"] : "CA_Standard";
            if (string.IsNullOrEmpty(tab))
                tab = folder.AnalysisProcess == "SIMPLE" ? "CA_Simple" : "CA_Standard";
            System.Web.UI.Control screen = LoadControl("~/app/CreditAnalysis/" + tab + ".ascx");
            screen.ID = "uc" + tab;
            phTab.Controls.Add(screen);
            base.OnLoad(e);
            // zmeny jen u rozpracovaneho spisu
            if (!IsPostBack)
            {
                bool canModify = folder.StateCode == "INPROCESS";
                if (screen is CA_Simple) ((CA_Simple)screen).FirstShow(canModify);
                else if (screen is CA_Standard) ((CA_Standard)screen).FirstShow(qn, canModify);
                else if (screen is CA_BaseCTInfo) ((CA_BaseCTInfo)screen).FirstShow(canModify);
                else if (screen is CA_Recommendation) ((CA_Recommendation)screen).FirstShow(canModify);
                else if (screen is CA_Graphs) ((CA_Graphs)screen).FirstShow(canModify);
            }
        }
    }
}
