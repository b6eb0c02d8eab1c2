/*
 * Converts loose values to strings and ints, and runs parameterised SQL over ODBC. Each call opens
 * its own connection and disposes it when the call ends.
 */
using System.Configuration;
using System.Data;
using System.Data.Odbc;

namespace MVPClassLib.General
{
    public static class Util
    {
        public static int String2Int(object objValue)
        {
            int intValue;
            // A null, empty or unparsable value leaves intValue at 0, so "12" gives 12 but "12a"
            // and null both give 0.
            int.TryParse(String2Str(objValue), out intValue);
            return intValue;
        }

        public static string String2Str(object objValue)
        {
            return objValue == null ? "" : objValue.ToString();
        }
    }

    // Runs SQL over ODBC; the connection string is the server setting followed by the credential setting.
    public class DataAccess
    {
        string strConnection;

        public DataAccess(string strServerKey, string strCredentialKey)
        {
            // A missing setting reads as null and concatenates as empty text, so the string holds
            // only the settings that exist.
            strConnection = ConfigurationManager.AppSettings[strServerKey] + ConfigurationManager.AppSettings[strCredentialKey];
        }

        // Values fill the ? placeholders of the SQL in order.
        public DataTable GetDataTable(string strSql, params object[] objValues)
        {
            DataTable dt = new DataTable();
            using (OdbcConnection objConnection = new OdbcConnection(strConnection))
            {
                // The adapter opens the closed connection for the fill and closes it afterwards,
                // which is why only ExecuteNonQuery calls Open.
                new OdbcDataAdapter(CreateCommand(objConnection, strSql, objValues)).Fill(dt);
            }
            return dt;
        }

        public int ExecuteNonQuery(string strSql, params object[] objValues)
        {
            using (OdbcConnection objConnection = new OdbcConnection(strConnection))
            {
                objConnection.Open();
                return CreateCommand(objConnection, strSql, objValues).ExecuteNonQuery();
            }
        }

        OdbcCommand CreateCommand(OdbcConnection objConnection, string strSql, object[] objValues)
        {
            OdbcCommand objCommand = new OdbcCommand(strSql, objConnection);
            foreach (object objValue in objValues)
            {
                // ODBC binds parameters by position and not by name, so every one can be named
                // "?". The number of values has to match the placeholders.
                objCommand.Parameters.AddWithValue("?", objValue);
            }
            return objCommand;
        }
    }
}
