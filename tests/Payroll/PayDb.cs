using System;
using System.IO;
using System.Runtime.CompilerServices;
using BelviFen.DAL;
using UI.Reports;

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
            string dir = Path.Combine(Path.GetTempPath(), "pay_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            Program.Open(Path.Combine(dir, "pay.db"), "admin");
            SqliteHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(Path.GetDirectoryName(here), "pay_seed.sql")));
        }
    }
}
