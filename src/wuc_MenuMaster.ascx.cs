/*
 * User control that blocks an "Orgad" user from a menu location they may not open, redirecting
 * them to the error page. Users with other roles, or with no role, pass without a check.
 */
using System;
using System.Web.UI;
using AlravanMVP.General;
using AlravanMVP.CLibrary;
using MVPClassLib.General;

public partial class wuc_MenuMaster : System.Web.UI.UserControl
{
    #region global variables
    AdminCommonFunctions objACF = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));
    #endregion

    protected override void OnInit(EventArgs e)
    {
        // The check runs during initialization, before the hosting page's Load handlers.
        base.OnInit(e);
        if (Session["Role"] != null && Session["Role"].ToString() == "Orgad")
        {
            // The user ID and the main, sub and item values from the session together identify the
            // location being checked.
            if (objACF.CheckFolderAccess(Util.String2Int(Session["UserId"]), Util.String2Int(Session["main"]), Util.String2Int(Session["sub"]), Util.String2Int(Session["item"])) == false)
            {
                Response.Redirect("~/Admin/ErrorPage.aspx");
            }
        }

    }

}
