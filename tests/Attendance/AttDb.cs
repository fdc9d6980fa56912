using System;
using System.IO;
using System.Runtime.CompilerServices;
using BelviFen.DAL;
using UI.Reports;

namespace Tests.Attendance
{
    /// <summary>
    /// A fresh database made by the program (admin logged in) with the rows of att_seed.sql, in a
    /// fresh working folder; the rows cover Mon 2026-11-02 .. Sun 2026-11-08.
    /// </summary>
    internal static class AttDb
    {
        public static readonly DateTime From = new DateTime(2026, 11, 2);
        public static readonly DateTime To = new DateTime(2026, 11, 8, 23, 59, 59);

        public static void Open([CallerFilePath] string here = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "att_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            Program.Open(Path.Combine(dir, "att.db"), "admin");
            SqliteHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(Path.GetDirectoryName(here), "att_seed.sql")));
        }
    }
}
