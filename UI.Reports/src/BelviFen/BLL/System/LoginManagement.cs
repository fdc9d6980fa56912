using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.System;

namespace BelviFen.BLL.System
{
    public static class LoginManagement
    {
        /// <summary>The user the program runs as; null until Login finds the user.</summary>
        public static User loginUser { get; set; }

        public static void Login(string userName)
        {
            DataTable dt = SqliteHelper.Query("SELECT id, user_name FROM users WHERE user_name = @p0", userName);
            loginUser = dt.Rows.Count == 0 ? null : new User() { id = global::System.Convert.ToInt32(dt.Rows[0]["id"]), user_name = dt.Rows[0]["user_name"].ToString() };
        }
    }
}
