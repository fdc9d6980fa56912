/*
 * Plain data for one company: its name, address, website and logo bytes.
 */
namespace BelviFen.Entities.HR
{
    public class Company
    {
        public int id { get; set; }
        public string cmp_name { get; set; }
        public string cmp_address1 { get; set; }
        public string cmp_website { get; set; }
        public byte[] cmp_logo { get; set; }
    }
}
