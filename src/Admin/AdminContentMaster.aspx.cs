/*
 * Admin page that lists content records in a paged grid. Each row lets the user delete a record or
 * open it for editing, and the toolbar callbacks from IButtonEvents handle adding a record and
 * leaving the page. Every row button carries its record's ID in the "ContentMasterID" attribute,
 * and the click handler reads it back. The grid is bound from GetAdmincontent on the first
 * request, and again after a delete or a page change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using System.Web.SessionState;
using MVPClassLib.Authentication;
using AlravanMVP.Admin;
using MVPClassLib.General;
using AlravanMVP.General;


public partial class Admin_AdminContentMaster : System.Web.UI.Page, IButtonEvents
{
    AdminCommonFunctions objACF = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The heading label lives on the master page, so it is looked up by ID rather than
            // referenced directly.
            Label lbl = Master.FindControl("lblPageHEading") as Label;
            lbl.Text = "Content Master";
            // The grid is bound only on the first request; later handlers rebind it themselves
            // after a change.
            FillGrid();
     
        }

    }


  


    protected void DeleteBanner(object sender, EventArgs e)
    {
        ImageButton objdelete = (ImageButton)sender;
        // Convert.ToInt32 throws if the attribute holds no integer text.
        int ID = Convert.ToInt32(objdelete.Attributes["ContentMasterID"].ToString());
        objACF.DeleteContent(ID);
        // Rebinding after the delete drops the removed row from the grid.
        FillGrid();
    }

    protected void ChangeOrder(object sender, EventArgs e)
    {
                                                       
    }

    protected void showmsg(object sender, EventArgs e)
    {
        LinkButton show = (LinkButton)sender;
        int ID = Convert.ToInt32(show.Attributes["ContentMasterID"].ToString());
        int pageid = Util.String2Int(show.Attributes["WebsitePageMasterID"].ToString());
        // For example, ID 7 on page 3 redirects to AddContentMaster.aspx?CMID=7&PgID=3.
        Response.Redirect("AddContentMaster.aspx?CMID=" + ID.ToString() + "&PgID=" + pageid.ToString());
    }

    public void GridView1_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before rebinding, or the grid renders the old page.
        grdContent.PageIndex = e.NewPageIndex;
        FillGrid();
    }   

    #region Toolbar methods
    public void FillGrid()
    {

        grdContent.DataSource = objACF.GetAdmincontent();
        grdContent.DataBind();

    }

    public bool AddButtonClicked()
    {
        // Response.Redirect ends the response here, so the return below is not reached.
        Response.Redirect("AddContentMaster.aspx?CMID=0");
        return true;

    }

    public bool EditButtonClicked()
    {
        return true;
    }



    public bool DeleteButtonClicked()
    {

        return true;
    }

    public bool SaveButtonClicked()
    {

        return true;
    }

    public bool CancelButtonClicked()
    {
       // Cancel sends the user back to the admin home page.
       Response.Redirect("~/Admin/Default.aspx");
       return true;
    }

   

   
    #endregion

    protected void btnsearch_Click(object sender, EventArgs e)
    {
       
    }
    protected void btnshowall_Click(object sender, EventArgs e)
    {
       
    }
}
