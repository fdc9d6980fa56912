/*
 * Reads and writes quick-card rows. Stored integers map to the ReportDataSource, DateType and
 * TemplateMode enums, and dates are stored as text in AttQuery.DateTimeFormat. Values builds the
 * eleven column values in one fixed order matching @p0 to @p10 of both the INSERT and the UPDATE,
 * and UpdateEntity appends the id as @p11. FormatDate and ParseDate are internal, so other report
 * code can share the same date text and round-trip it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BelviFen.BLL.Attendance;
using BelviFen.DAL;
using BelviFen.Entities.Report;
using BelviFen.Entities.Report.Dynamic;

namespace BelviFen.BLL.Report
{
    /// <summary>The quick cards, stored in card_entity.</summary>
    public class CardEntityBLL
    {
        /// <summary>The cards whose data source lies between from and to, both included.</summary>
        public List<CardEntity> GetListBySourceType(int from, int to)
        {
            List<CardEntity> ret = new List<CardEntity>();
            // BETWEEN includes both ends, and a from greater than to matches no card.
            foreach (DataRow row in SqliteHelper.Query("SELECT * FROM card_entity WHERE datasource_type BETWEEN @p0 AND @p1 ORDER BY id", from, to).Rows)
            {
                ret.Add(new CardEntity()
                {
                    ID = Convert.ToInt32(row["id"]),
                    Title = row["title"].ToString(),
                    NormalImgFile = row["normal_img"].ToString(),
                    ActiveImgFile = row["active_img"].ToString(),
                    DataSourceType = (ReportDataSource)Convert.ToInt32(row["datasource_type"]),
                    DateFrom = ParseDate(row["date_from"]),
                    DateTo = ParseDate(row["date_to"]),
                    DType = (DateType)Convert.ToInt32(row["dtype"]),
                    FName = row["fname"].ToString(),
                    RTemplateId = Convert.ToInt32(row["rtemplate_id"]),
                    REntityId = Convert.ToInt32(row["rentity_id"]),
                    TemplateMode = (TemplateMode)Convert.ToInt32(row["template_mode"])
                });
            }
            return ret;
        }

        /// <summary>Stores a new card and sets its ID.</summary>
        public void CreateEntity(CardEntity ce)
        {
            // The order of the column list has to match the order in Values.
            ce.ID = SqliteHelper.Insert("INSERT INTO card_entity (title, normal_img, active_img, datasource_type, date_from, date_to, dtype, fname, " +
                "rtemplate_id, rentity_id, template_mode) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)", Values(ce));
        }

        public void UpdateEntity(CardEntity ce)
        {
            List<object> args = new List<object>(Values(ce));
            // The id goes after the eleven values so that it binds to @p11.
            args.Add(ce.ID);
            SqliteHelper.ExecuteNonQuery("UPDATE card_entity SET title = @p0, normal_img = @p1, active_img = @p2, datasource_type = @p3, date_from = @p4, " +
                "date_to = @p5, dtype = @p6, fname = @p7, rtemplate_id = @p8, rentity_id = @p9, template_mode = @p10 WHERE id = @p11", args.ToArray());
        }

        public void DeleteEntity(CardEntity ce)
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM card_entity WHERE id = @p0", ce.ID);
        }

        private static object[] Values(CardEntity ce)
        {
            // The enums are cast to int so they are stored as integers, and their positions here
            // define the meaning of @p3, @p6 and @p10.
            return new object[] { ce.Title, ce.NormalImgFile, ce.ActiveImgFile, (int)ce.DataSourceType, FormatDate(ce.DateFrom), FormatDate(ce.DateTo),
                (int)ce.DType, ce.FName, ce.RTemplateId, ce.REntityId, (int)ce.TemplateMode };
        }

        internal static string FormatDate(DateTime d)
        {
            // Formatting with the invariant culture and the shared format lets ParseDate read the
            // text back exactly.
            return d.ToString(AttQuery.DateTimeFormat, CultureInfo.InvariantCulture);
        }

        internal static DateTime ParseDate(object o)
        {
            DateTime d;
            // The format must match exactly, so empty text or any other layout yields
            // DateTime.MinValue.
            return DateTime.TryParseExact(o.ToString(), AttQuery.DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }
    }
}
