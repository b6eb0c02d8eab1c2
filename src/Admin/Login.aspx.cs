/*
 * Checks the posted user name and password against the user table. On a match, it copies the
 * user's role, id and names into session and moves to the content master page.
 */
using System;
using System.Data;
using MVPClassLib.Authentication;
using MVPClassLib.General;

public partial class Admin_Login : System.Web.UI.Page
{
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        DataRow objUser = new UserAuthentication(new DataAccess("DBServer", "DBCredential")).CheckLogin(txtUserName.Text, txtPassword.Text);
        // A null row means no user matched the pair, so the page re-renders with the message and
        // nothing is written to session.
        if (objUser == null)
        {
            lblMessage.Text = "Wrong user name or password.";
            return;
        }
        Session["Role"] = objUser["Role"];
        Session["UserId"] = objUser["UserID"];
        Session["UserName"] = objUser["UserName"];
        Session["Name"] = objUser["Name"];
        Response.Redirect("AdminContentMaster.aspx");
    }
}
