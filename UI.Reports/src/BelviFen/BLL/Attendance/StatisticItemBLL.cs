/*
 * Reads statistic_item rows into StatisticItem objects, either all of them or only those with
 * item_main = 1, in code order. Both readers share Load, which maps each row through ToItem.
 * ToItem is internal so that other code in the assembly can map statistic_item rows the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Attendance;

namespace BelviFen.BLL.Attendance
{
    /// <summary>The statistic items (pay codes) the day summaries count.</summary>
    public class StatisticItemBLL
    {
        /// <summary>Every statistic item, by code.</summary>
        public List<StatisticItem> GetAllPaycode()
        {
            return Load("SELECT * FROM statistic_item ORDER BY item_code");
        }

        /// <summary>The main items (signs legend, payroll formula variables), by code.</summary>
        public List<StatisticItem> GetMainFields()
        {
            return Load("SELECT * FROM statistic_item WHERE item_main = 1 ORDER BY item_code");
        }

        private List<StatisticItem> Load(string sql)
        {
            List<StatisticItem> ret = new List<StatisticItem>();
            foreach (DataRow dr in SqliteHelper.Query(sql).Rows)
            {
                ret.Add(ToItem(dr));
            }
            return ret;
        }

        /// <summary>
        /// The row must have item_code, item_desc, sign and item_mode columns. A code or mode that
        /// isn't numeric makes Convert throw.
        /// </summary>
        internal static StatisticItem ToItem(DataRow dr)
        {
            return new StatisticItem()
            {
                item_code = Convert.ToInt32(dr["item_code"]),
                item_desc = dr["item_desc"].ToString(),
                item_Text = dr["item_desc"].ToString(),
                sign = dr["sign"].ToString(),
                item_Mode = Convert.ToInt32(dr["item_mode"])
            };
        }
    }
}
