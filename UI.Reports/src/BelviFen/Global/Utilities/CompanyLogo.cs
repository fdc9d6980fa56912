/*
 * Loads the default company and passes back its name and decoded logo through ref parameters,
 * returning the company itself.
 */
using System.Drawing;
using System.IO;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;

namespace BelviFen.Global.Utilities
{
    public static class CompanyLogo
    {
        /// <summary>The default company (an empty one when none is stored) with its name and logo.</summary>
        public static Company Get(ref string name, ref Image logo, ref bool hasLogo)
        {
            // With no stored default company, an empty Company is used, so the name comes out
            // empty.
            Company cmp = new CompanyBLL().GetDefaultCompany() ?? new Company();
            name = cmp.cmp_name ?? string.Empty;
            logo = null;
            if (cmp.cmp_logo != null && cmp.cmp_logo.Length > 0)
            {
                // Bytes that are no readable image raise ArgumentException, which is swallowed:
                // logo stays null and hasLogo is false.
                try
                {
                    logo = Image.FromStream(new MemoryStream(cmp.cmp_logo));
                }
                catch (System.ArgumentException)
                {
                }
            }
            hasLogo = logo != null;
            return cmp;
        }
    }
}
