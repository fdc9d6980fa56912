/*
 * A user of the program, known by id and name.
 */
namespace BelviFen.Entities.System
{
    public class User
    {
        public int id { get; set; }
        public string user_name { get; set; }
    }
}
