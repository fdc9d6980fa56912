using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using BelviFen.BLL.System;
using BelviFen.DAL;
using ServiceHelper;

namespace UI.Reports
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Open(Setting("Database"), Setting("User"));
            CheckUpdate(Setting);
            Application.Run(MainForm());
        }

        private static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>Opens the database (made from the shipped schema when missing) and logs in the configured user.</summary>
        public static void Open(string database, string user)
        {
            SqliteHelper.Open(Path.Combine(Application.StartupPath, database), Path.Combine(Application.StartupPath, "Database", "schema.sql"));
            LoginManagement.Login(user);
        }

        /// <summary>
        /// Unless no update server is set or CheckTime is still to come, offers the newer versions
        /// and starts the updater for the chosen version, else for a forced one.
        /// </summary>
        public static void CheckUpdate(Func<string, string> setting)
        {
            string url = setting("UpdateUrl"), soft = setting("UpdateSoft"), area = setting("UpdateArea"), category = setting("UpdateCategory"),
                order = setting("UpdateOrder"), ver = setting("CurrentVersion"), num = setting("CurrentNum");
            DateTime checkTime;
            if (string.IsNullOrWhiteSpace(url) || (DateTime.TryParse(setting("CheckTime"), out checkTime) && checkTime > DateTime.Now))
                return;
            List<VersionInfo> list = ServicClass.GetNewVersionList(url, soft, area, category, order, ver, num);
            if (list.Count == 0)
                return;
            string fver, fnum, nver, nnum;
            bool forced = ServicClass.CheckForcedUpdate(list, ver, num, out fver, out fnum);
            if (ServicClass.UpdateOrNot(list, order, out nver, out nnum))
                ServicClass.RunUpdateApp(url, soft, area, category, order, ver, num, nver, nnum);
            else if (forced)
                ServicClass.RunUpdateApp(url, soft, area, category, order, ver, num, fver, fnum);
        }

        /// <summary>The main window: one tab per report module.</summary>
        public static Form MainForm()
        {
            Form form = new Form() { Text = "Reports", Width = 1100, Height = 720, StartPosition = FormStartPosition.CenterScreen };
            TabControl tabs = new TabControl() { Dock = DockStyle.Fill };
            form.Controls.Add(tabs);
            AddModule(tabs, "Employee", new UCReportModuleHR());
            AddModule(tabs, "Attendance", new UCReportModuleAtt());
            AddModule(tabs, "Payroll", new UCReportModulePay());
            return form;
        }

        private static void AddModule(TabControl tabs, string title, Control module)
        {
            TabPage page = new TabPage(title);
            module.Dock = DockStyle.Fill;
            page.Controls.Add(module);
            tabs.TabPages.Add(page);
        }
    }
}
