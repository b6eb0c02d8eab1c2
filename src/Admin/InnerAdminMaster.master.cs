/*
 * Master page that shows who is logged in, choosing the label text by the session's "Role". The
 * "Orgad" role shows UserName and "Admin" shows Name. Any other role, or no role, leaves the label
 * as it is.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AlravanMVP.CLibrary;
using AlravanMVP.General;
using MVPClassLib.Authentication;
using System.Security.Principal;

public partial class Admin_InnerAdminMaster : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The label is set only on the first request, so on postbacks it depends on view state.
        if (!IsPostBack)
        {
            if (Session["Role"] != null && Session["Role"].ToString() == "Orgad")
            {
                lblLoggedInUser.Text = MVPClassLib.General.Util.String2Str(Session["UserName"]);
            }
            else if (Session["Role"] != null && Session["Role"].ToString() == "Admin")
            {
                lblLoggedInUser.Text = MVPClassLib.General.Util.String2Str(Session["Name"]);
            }
        }
  
}
}
