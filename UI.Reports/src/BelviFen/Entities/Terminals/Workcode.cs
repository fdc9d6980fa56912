namespace BelviFen.Entities.Terminals
{
    /// <summary>A work code an employee enters with a punch.</summary>
    public class Workcode
    {
        public int wc_code { get; set; }
        public string wc_name { get; set; }
    }
}
