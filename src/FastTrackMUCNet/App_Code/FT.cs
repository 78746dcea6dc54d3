/*
 * Gives the logged-in user, kept in session, along with that user's ids and connection string, and
 * reads the broker messages for that user or their group.
 */
using System.Data;
using System.Data.Odbc;
using System.Web;

namespace FT
{
    public class BasePage : System.Web.UI.Page
    {
    }

    public static class SessionManager
    {
        public static TradingBL.User GetLoggedinUser
        {
            // When no user is stored in the session, this returns null.
            get { return (TradingBL.User)HttpContext.Current.Session["User"]; }
        }
    }
}

namespace FT.TradingBL
{
    public class User
    {
        public string UserId, GroupId;
        public UserInfo UserInfo = new UserInfo();
    }

    public class UserInfo
    {
        public string OMConString;
    }

    public static class Reports
    {
        public static DataTable GetBrokerMessages(string strConString, string strUserId, string strGroupId)
        {
            DataTable objDataTable = new DataTable();
            // ODBC binds the ? placeholders by position, so the parameters must be added in this
            // order. Results come newest first.
            OdbcDataAdapter objAdapter = new OdbcDataAdapter("SELECT MsgNo, MsgDateTime, MsgText FROM BrokerMessages WHERE UserId = ? OR GroupId = ? ORDER BY MsgDateTime DESC", strConString);
            objAdapter.SelectCommand.Parameters.AddWithValue("UserId", strUserId);
            objAdapter.SelectCommand.Parameters.AddWithValue("GroupId", strGroupId);
            // Fill opens and closes the connection by itself.
            objAdapter.Fill(objDataTable);
            return objDataTable;
        }
    }
}
