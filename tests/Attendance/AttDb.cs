using System;
using System.IO;
using System.Runtime.CompilerServices;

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
            Reports.MainWindow.OpenDatabase(Path.Combine(Path.GetDirectoryName(here), "att_seed.sql"));
        }
    }
}
