/*
 * Reads and writes emp_group rows. Each group keeps its members as one text column, employees,
 * which is stored and returned as given without parsing. CreateGroup writes the returned id back
 * into the object so that the same object can later be passed to UpdateGroup or DeleteGroup, both
 * of which key only on id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelviFen.DAL;
using BelviFen.Entities.HR;

namespace BelviFen.BLL.HR
{
    public class GroupBLL
    {
        public List<Group> GetAllGroup()
        {
            List<Group> ret = new List<Group>();
            foreach (DataRow row in SqliteHelper.Query("SELECT id, group_name, employees FROM emp_group ORDER BY id").Rows)
                ret.Add(ToGroup(row));
            return ret;
        }

        /// <summary>The group with the id, or null.</summary>
        public Group GetGroupByID(int id)
        {
            DataTable dt = SqliteHelper.Query("SELECT id, group_name, employees FROM emp_group WHERE id = @p0", id);
            return dt.Rows.Count == 0 ? null : ToGroup(dt.Rows[0]);
        }

        /// <summary>Stores a new group and sets its id.</summary>
        public void CreateGroup(Group group)
        {
            group.id = SqliteHelper.Insert("INSERT INTO emp_group (group_name, employees) VALUES (@p0, @p1)", group.group_name, group.employees);
        }

        public void UpdateGroup(Group group)
        {
            // An id with no row changes nothing.
            SqliteHelper.ExecuteNonQuery("UPDATE emp_group SET group_name = @p0, employees = @p1 WHERE id = @p2", group.group_name, group.employees, group.id);
        }

        public void DeleteGroup(Group group)
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM emp_group WHERE id = @p0", group.id);
        }

        private static Group ToGroup(DataRow row)
        {
            // A NULL group_name or employees value reads as "", since DBNull.ToString returns an
            // empty string.
            return new Group() { id = Convert.ToInt32(row["id"]), group_name = row["group_name"].ToString(), employees = row["employees"].ToString() };
        }
    }
}
