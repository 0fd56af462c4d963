/*
 * Reads and updates forum members in the dnt_users table of the SQLite database named by the DZNT
 * connection string. Command opens a new connection for each call, and the caller disposes both
 * the command and that connection through nested using blocks. GetUserByName always returns an
 * object, and IsNull reports when no row was found.
 */
using System.Configuration;
using Mono.Data.Sqlite;

namespace EvreTix.DZNT
{
    /// <summary>
    /// Discuz!NT 论坛会员（连接串 DZNT 的 dnt_users 表）
    /// </summary>
    public static class UserBll
    {
        /// <summary>
        /// The connection is already open when returned and belongs to the caller. Disposing only
        /// the command does not close it.
        /// </summary>
        private static SqliteCommand Command(string sql)
        {
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["DZNT"].ConnectionString);
            conn.Open();
            return new SqliteCommand(sql, conn);
        }

        public static UserInfo GetUserByName(string username)
        {
            using (SqliteCommand cmd = Command("SELECT uid, username, password FROM dnt_users WHERE username=@name"))
            using (cmd.Connection)
            {
                cmd.Parameters.AddWithValue("@name", username);
                UserInfo info = new UserInfo();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first matching row is read. If there is none, uid stays 0 and
                    // username and password stay null.
                    if (reader.Read())
                    {
                        info.uid = reader.GetInt32(0);
                        info.username = reader.GetString(1);
                        info.password = reader.GetString(2);
                    }
                }
                return info;
            }
        }

        /// <summary>
        /// 修改论坛密码
        /// </summary>
        public static void ChgPsw(UserInfo info)
        {
            using (SqliteCommand cmd = Command("UPDATE dnt_users SET password=@pwd WHERE uid=@uid"))
            using (cmd.Connection)
            {
                cmd.Parameters.AddWithValue("@pwd", info.password);
                cmd.Parameters.AddWithValue("@uid", info.uid);
                // The number of affected rows is ignored, so an unknown uid changes nothing and
                // raises no error.
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// 论坛会员
    /// </summary>
    public class UserInfo
    {
        public int uid { get; set; }
        public string username { get; set; }
        public string password { get; set; }

        /// <summary>
        /// 查无此会员
        /// </summary>
        public bool IsNull
        {
            // An empty result is recognised only by uid 0, so a real member with uid 0 would look
            // absent.
            get { return uid == 0; }
        }
    }
}
