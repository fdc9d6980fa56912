using System.IO;
using System.Runtime.CompilerServices;

namespace Tests.Payroll
{
    /// <summary>
    /// A fresh database made by the program (admin logged in) with the rows of pay_seed.sql, in a
    /// fresh working folder (the module writes its Templates\ files there).
    /// </summary>
    internal static class PayDb
    {
        public static void Open([CallerFilePath] string here = "")
        {
            Reports.MainWindow.OpenDatabase(Path.Combine(Path.GetDirectoryName(here), "pay_seed.sql"));
        }
    }
}
