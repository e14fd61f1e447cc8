/*
 * Reads and deletes rows of the UserTemplate table in an SQLite database, always binding user
 * values as parameters. The template list uses the connection string held by a user's UserInfo,
 * while deletion takes any connection string from its caller.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace FT.TradingBL
{
    public class UserInfo
    {
        public string OCProfileDBConString
        {
            // Looked up afresh on every read; a missing OCProfileDB entry makes this throw.
            get { return ConfigurationManager.ConnectionStrings["OCProfileDB"].ConnectionString; }
        }
    }

    public class User
    {
        public string UserCode { get; set; }
        public UserInfo UserInfo { get; } = new UserInfo();

        public DataTable GetUserTemplateList()
        {
            DataTable dt = new DataTable();
            SqliteDataAdapter da = new SqliteDataAdapter("SELECT TemplateName, IsDefault FROM UserTemplate WHERE UserCode = @UserCode", UserInfo.OCProfileDBConString);
            // Whitespace around the stored code is trimmed; a null UserCode throws here.
            da.SelectCommand.Parameters.AddWithValue("@UserCode", UserCode.Trim());
            // Fill opens and closes the connection itself.
            da.Fill(dt);
            return dt;
        }
    }

    public class Template
    {
        /// <summary>
        /// Unlike the list query, the user code is matched exactly as passed, without trimming.
        /// </summary>
        public static void DeleteUserTemplate(string strConString, string strUserCode, string strTemplateName)
        {
            // The using block closes the connection even when the delete throws.
            using (SqliteConnection con = new SqliteConnection(strConString))
            {
                SqliteCommand cmd = new SqliteCommand("DELETE FROM UserTemplate WHERE UserCode = @UserCode AND TemplateName = @TemplateName", con);
                cmd.Parameters.AddWithValue("@UserCode", strUserCode);
                cmd.Parameters.AddWithValue("@TemplateName", strTemplateName);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
