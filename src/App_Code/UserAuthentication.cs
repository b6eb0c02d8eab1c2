using System.Data;
using MVPClassLib.General;

namespace MVPClassLib.Authentication
{
    public class UserAuthentication
    {
        DataAccess objDA;

        public UserAuthentication(DataAccess objDataAccess)
        {
            objDA = objDataAccess;
        }

        // The user's row (UserID, UserName, Name, Role) for a right pair, else null.
        public DataRow CheckLogin(string strUserName, string strPassword)
        {
            DataTable dt = objDA.GetDataTable("SELECT UserID, UserName, Name, Role FROM UserMaster WHERE UserName = ? AND Password = ?",
                strUserName, strPassword);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }
}
