using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelviFen.DAL;
using UI.Reports;

namespace Tests.Reports
{
    /// <summary>
    /// The program's main window as the module tests open it, and the screens' private fields
    /// they read and drive.
    /// </summary>
    public static class MainWindow
    {
        /// <summary>
        /// Opens a new database made by the program (admin logged in) in a new working folder (the
        /// module writes its Templates\ files there), with the rows of the seed file when one is named.
        /// </summary>
        public static void OpenDatabase(string seedFile = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "db_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            Program.Open(Path.Combine(dir, "test.db"), "admin");
            if (seedFile != null)
                SqliteHelper.ExecuteNonQuery(File.ReadAllText(seedFile));
        }

        /// <summary>Shows a new main window on the tab of a module (0 HR, 1 Attendance, 2 Payroll).</summary>
        public static UCReportModuleBase OpenModule(int tab)
        {
            Form main = Program.MainForm();
            main.Show();
            TabControl tabs = (TabControl)main.Controls[0];
            tabs.SelectedIndex = tab;
            Application.DoEvents();
            return (UCReportModuleBase)tabs.TabPages[tab].Controls[0];
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null)
                    return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(field);
        }

        public static IEnumerable<UCReportCard> Cards(UCReportModuleBase m)
        {
            return Get<UCReportCards>(m, "ucReportCards1").Controls.OfType<UCReportCard>();
        }

        /// <summary>Clicks the card's picture and returns the table of the preview it opens (closed again), or null.</summary>
        public static DataTable View(UCReportCard card)
        {
            Tests.ServiceHelper.Dialogs.Click(Get<Control>(card, "picReportImage"));
            Form preview = Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.GetType().Name == "ReportPreviewForm");
            if (preview == null)
                return null;
            DataTable dt = (DataTable)Tests.ServiceHelper.Dialogs.All(preview).OfType<DataGridView>().Single().DataSource;
            preview.Dispose();
            return dt;
        }

        public static void CloseForms()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }
    }
}
