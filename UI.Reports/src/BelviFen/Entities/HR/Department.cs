/*
 * Plain data for one department: its code, its name and its parent's id.
 */
namespace BelviFen.Entities.HR
{
    public class Department
    {
        public int id { get; set; }
        public string dept_code { get; set; }
        public string dept_name { get; set; }
        public int dept_parentid { get; set; }
    }
}
