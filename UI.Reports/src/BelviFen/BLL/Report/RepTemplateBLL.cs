/*
 * Reads and writes the rep_template table through SqliteHelper, turning each row into a
 * RepTemplate with ToTemplate. Each method opens its own connection through SqliteHelper, so the
 * only call that must come first is SqliteHelper.Open, which sets the database file. Enum
 * properties are stored as their int values and cast back on read. The template body is kept as a
 * byte array column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.Report;
using BelviFen.Entities.Report.Fixed;

namespace BelviFen.BLL.Report
{
    /// <summary>The customized fixed templates, stored in rep_template.</summary>
    public class RepTemplateBLL
    {
        /// <summary>
        /// Returns the templates of one data source, ordered by id so the list keeps the same order
        /// between calls. When nothing matches, the result is an empty list, never null.
        /// </summary>
        public List<RepTemplate> GetEntities(ReportDataSource rds)
        {
            List<RepTemplate> ret = new List<RepTemplate>();
            foreach (DataRow row in SqliteHelper.Query("SELECT * FROM rep_template WHERE datasource_type = @p0 ORDER BY id", (int)rds).Rows)
                ret.Add(ToTemplate(row));
            return ret;
        }

        /// <summary>The template with the id, or null.</summary>
        public RepTemplate GetEntity(int id)
        {
            DataTable dt = SqliteHelper.Query("SELECT * FROM rep_template WHERE id = @p0", id);
            // Only the first matching row is read.
            return dt.Rows.Count == 0 ? null : ToTemplate(dt.Rows[0]);
        }

        /// <summary>Stores a new template and sets its ID.</summary>
        public void CreateEntity(RepTemplate template)
        {
            // Insert appends last_insert_rowid(), so ID receives the new row's id. The arguments
            // bind to @p0..@p4 by position, so their order must match the column list.
            template.ID = SqliteHelper.Insert("INSERT INTO rep_template (name, template, datasource_type, template_type, file_name) VALUES (@p0, @p1, @p2, @p3, @p4)",
                template.Name, template.Template, (int)template.DataSourceType, (int)template.TemplateType, template.FileName);
        }

        public ErrorCode UpdateEntity(RepTemplate template)
        {
            int n = SqliteHelper.ExecuteNonQuery("UPDATE rep_template SET name = @p0, template = @p1, datasource_type = @p2, template_type = @p3, file_name = @p4 WHERE id = @p5",
                template.Name, template.Template, (int)template.DataSourceType, (int)template.TemplateType, template.FileName, template.ID);
            // No affected row, such as an ID that has no stored template, gives Failed. Nothing is
            // inserted in that case.
            return n > 0 ? ErrorCode.Success : ErrorCode.Failed;
        }

        public ErrorCode DeleteEntity(RepTemplate template)
        {
            // Only template.ID is read. The other properties play no part in the delete.
            int n = SqliteHelper.ExecuteNonQuery("DELETE FROM rep_template WHERE id = @p0", template.ID);
            return n > 0 ? ErrorCode.Success : ErrorCode.Failed;
        }

        private static RepTemplate ToTemplate(DataRow row)
        {
            // A NULL name or file_name becomes an empty string through DBNull.ToString(). A
            // non-blob template column gives a null Template because of the as cast. A NULL in an
            // int column makes Convert.ToInt32 throw.
            return new RepTemplate()
            {
                ID = Convert.ToInt32(row["id"]),
                Name = row["name"].ToString(),
                Template = row["template"] as byte[],
                DataSourceType = (ReportDataSource)Convert.ToInt32(row["datasource_type"]),
                TemplateType = (TemplateType)Convert.ToInt32(row["template_type"]),
                FileName = row["file_name"].ToString()
            };
        }
    }
}
