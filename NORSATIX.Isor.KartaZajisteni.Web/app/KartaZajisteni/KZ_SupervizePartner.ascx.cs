/*
 * Lets the user pick one of a card's currently valid providers, then opens the supervision folder
 * detail for that card and partner. On first load the card is read using the idZajisteni query
 * value. Its concrete type decides the folder type, which is kept in ViewState, and the partner
 * list is filled. The Supervize button builds the detail URL from that state, while the back
 * button returns through the navigation stack.
 */
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Linq;
using System.Web;

namespace NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni
{
    public class KZ_SupervizePartner : NORSATIX.Isor.Web.UI.Controls.IsorUserControl
    {
        protected NORSATIX.Isor.Web.UI.Controls.Styles Styles;
        protected System.Web.UI.WebControls.Label lblTitulek;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlPartner;
        protected System.Web.UI.WebControls.Button btnSupervize;
        protected System.Web.UI.WebControls.Button btnZpet;

        #region properties

        /// <summary>
        /// Gets the IdZajisteni from querystring.
        /// </summary>
        public long? IdZajisteni
        {
            // Parses idZajisteni on every read: "42" gives 42, while a missing, non-numeric, zero
            // or negative value leaves lngId at 0 and yields null.
            get {
                long lngId = 0;
                long.TryParse(Request["idZajisteni"],out lngId);
                return (0<lngId)?(long?)lngId:null; 
            }
        }

        protected int IdTypSupervize
        {
            // Kept in ViewState so the value set on first load is still available when
            // btnSupervize_Click runs on a postback; it must be set before it is read, as the cast
            // expects a stored int.
            get { return (int)ViewState["IdTypSupervize"]; }
            set { ViewState["IdTypSupervize"] = value; }
        }

        #endregion properties

        #region events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request["inDialog"] != "1")
                { // overlay closes the page itself
                    NavigationStack.GetNS().PushUrl(GetCurrentReturnUrl());
                }

                // Without a valid id nothing is loaded, so the partner list stays empty and the
                // folder type is not set.
                if (IdZajisteni != null)
                {
                    NORSATIX.Isor.KartaZajisteni.Data.Zajisteni zaj = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), (long)IdZajisteni, base.CodeLanguage);
  
                    // IdTypSupervize
                    if (zaj is Nemovitost)
                    {
                        // Only Nemovitost and Movitost cards map to a folder type; any other type
                        // stops the page with an ArgumentException.
                        IdTypSupervize = 7;
                    }
                    else if (zaj is Movitost)
                    {
                        IdTypSupervize = 9;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid type of Zajisteni for create Supervize. (IdZajisteni: " + this.IdZajisteni.Value + ")");
                    }

                    // partner list
                    ddlPartner.DataSource = zaj.Poskytovatele.Where(p => p.PlatnostDo > System.DateTime.Now).ToList();
                    // The list holds only providers whose PlatnostDo is later than the current
                    // time; it shows Partner as the text and uses IdPartner as the value, which
                    // the Supervize button passes on.
                    ddlPartner.DataTextField = "Partner";
                    ddlPartner.DataValueField = "IdPartner";
                    ddlPartner.DataBind();
                }
            }
        }
        
        #endregion events

        protected AppUrlParameters GetCurrentReturnUrl()
        {
            // Returns the main frame's parameters pointed back at this control with its
            // IdZajisteni, which requires the id to be present.
            AppUrlParameters _res = mMainFrame.GetParams();
            _res.PgUrl = "KartaZajisteni/KZ_SupervizePartner.ascx";
            _res.AddParameter("IdZajisteni", IdZajisteni.Value.ToString());
            return _res;
        }

        protected void btnSupervize_Click(object sender, EventArgs e)
        {
            // An empty selection stops here with an alert and no redirect.
            if (string.IsNullOrEmpty(ddlPartner.SelectedValue))
            {
                Alert("Nejprve musíte zvolit partnera.");
                return;
            }

            // The chosen partner is also stored on the main frame before the URL is built.
            mMainFrame.IdSelPartner = ddlPartner.SelectedValue;

            // The detail page receives folder type, card id and partner id; the redirect passes
            // false so the current request is not ended by an exception.
            AppUrlParameters newParams = mMainFrame.GetParams();
            newParams.PgUrl = "Ess/FolderDetail.ascx";
            newParams.AddParameter("IdFolderType", this.IdTypSupervize.ToString());
            newParams.AddParameter("IdZajisteni", IdZajisteni.Value.ToString());
            newParams.AddParameter("IdPartner", ddlPartner.SelectedValue);

            //zavolám detail
            Response.Redirect(MainFrame.PgUrl + '?' + newParams.GetUrlParamString(), false);
        }

        protected void btnZpet_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to the URL popped from the navigation stack for this control; false
                // keeps the request running after Redirect.
                Response.Redirect(NavigationStack.GetNS().PopUrl("KartaZajisteni/KZ_SupervizePartner.ascx"), false);
            }
            catch (InvalidOperationException)
            {
                // If popping throws InvalidOperationException, a default alert text goes into
                // Session and the user is sent to the subsystem's default page.
                Session["Alert"] = BaseControl.GetString("Alert_DefaultSubsystemPage");
                Response.Redirect(MainFrame.GetDefaultSubsystemUrl(2), false);
            }
        }
    }
}
