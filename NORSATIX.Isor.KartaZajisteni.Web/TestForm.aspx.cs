/*
 * On load, writes each role of one fixed user id to the response, one role per line, as its code,
 * name and role type name.
 */
using AjaxControlToolkit;
using NORSATIX.Isor.Common.DRAVIDOR;
using NORSATIX.Isor.KartaZajisteni.Common;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class TestForm : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The user id is fixed, so every request lists the roles of the same user.
            List<Role> roleList = CommonUserDirectory.GetRolesForUser(1000040);
            foreach (Role role in roleList)
            {
                Response.Write("Code:" + role.Code + " - Name:" + role.Name + " - Type:" + role.RoleType.Name + "<br />");
            }
        }
    }
}
