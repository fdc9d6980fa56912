using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UI.Reports;

namespace Tests.Reports
{
    /// <summary>
    /// The program's main window as the module tests open it, and the screens' private fields
    /// they read and drive.
    /// </summary>
    public static class MainWindow
    {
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

        public static void CloseForms()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }
    }
}
