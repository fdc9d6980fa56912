using BelviFen.DAL;
using BelviFen.Entities.System;

namespace BelviFen.BLL.System
{
    /// <summary>The second-level menus whose rights the report modules read.</summary>
    public enum EnumSecondMenu
    {
        REPORTEMP,
        AttendanceReport,
        Report_PayReport
    }

    public static class CheckAction
    {
        /// <summary>Whether the user holds the right for the action button ("View", "Update", "Delete") of the menu.</summary>
        public static bool GetRightWithActionButton(User user, string menu, string action)
        {
            if (user == null)
                return false;
            object n = SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM user_rights WHERE user_id = @p0 AND menu = @p1 AND action = @p2", user.id, menu, action);
            return global::System.Convert.ToInt32(n) > 0;
        }
    }
}
