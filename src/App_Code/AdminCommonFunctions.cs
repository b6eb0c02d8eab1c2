/*
 * Wraps the admin queries on content rows and folder access. All of them run through the one
 * DataAccess the caller passes in.
 */
using System.Data;
using MVPClassLib.General;

namespace AlravanMVP.General
{
    public class AdminCommonFunctions
    {
        DataAccess objDA;

        public AdminCommonFunctions(DataAccess objDataAccess)
        {
            objDA = objDataAccess;
        }

        public DataTable GetAdmincontent()
        {
            // The inner join drops content whose page id has no page row. The left join keeps
            // content without a product and leaves its Productname null.
            return objDA.GetDataTable("SELECT c.ContentMasterID, w.PageName AS Page, c.ContentText, c.WebsitePageMasterID, p.Productname"
                + " FROM ContentMaster c JOIN WebsitePageMaster w ON w.WebsitePageMasterID = c.WebsitePageMasterID"
                + " LEFT JOIN ProductMaster p ON p.ProductID = c.ProductID ORDER BY c.ContentMasterID");
        }

        public void DeleteContent(int intContentMasterID)
        {
            objDA.ExecuteNonQuery("DELETE FROM ContentMaster WHERE ContentMasterID = ?", intContentMasterID);
        }

        public bool CheckFolderAccess(int intUserID, int intMain, int intSub, int intItem)
        {
            // True when at least one row matches all four ids, so duplicate grants still count as
            // one.
            return objDA.GetDataTable("SELECT UserID FROM FolderAccess WHERE UserID = ? AND MainID = ? AND SubID = ? AND ItemID = ?",
                intUserID, intMain, intSub, intItem).Rows.Count > 0;
        }
    }
}
