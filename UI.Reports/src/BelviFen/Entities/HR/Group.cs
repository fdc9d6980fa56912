namespace BelviFen.Entities.HR
{
    /// <summary>A saved employee group; employees holds the member ids as "3,7,".</summary>
    public class Group
    {
        public int id { get; set; }
        public string group_name { get; set; }
        public string employees { get; set; }

        public override string ToString()
        {
            return group_name;
        }
    }
}
