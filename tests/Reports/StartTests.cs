/*
 * Starts the reports program end to end against a throwaway SQLite file and a local update server
 * fixture. The first test opens a database file that does not exist yet, then reopens it as
 * different users to show that rights are read from the users and user_rights tables. The second
 * test hands CheckUpdate a settings lookup and drives its version dialog. Both tests belong to the
 * Database collection, so xUnit does not run them in parallel with other tests in that collection
 * that share the global login and connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.System;
using BelviFen.DAL;
using global::ServiceHelper;
using Tests.ServiceHelper;
using UI.Reports;
using Xunit;
using static Tests.ServiceHelper.Dialogs;

namespace Tests.Reports
{
    [Collection("Database")]
    public class StartTests : IClassFixture<UpdateServer>
    {
        private readonly UpdateServer server;

        public StartTests(UpdateServer server)
        {
            this.server = server;
        }

        [Fact]
        public void Open_MakesANewDatabaseFromTheSchema_LogsInAdmin_RightsComeFromTheDatabase()
        {
            // A new Guid in the name guarantees the file is absent, so Open has to create it
            // rather than reuse a database from an earlier run.
            string file = Path.Combine(Path.GetTempPath(), "start_" + Guid.NewGuid().ToString("N") + ".db");
            Program.Open(file, "admin");
            Assert.True(File.Exists(file));
            Assert.Equal("admin", LoginManagement.loginUser.user_name);
            Assert.NotNull(new CompanyBLL().GetDefaultCompany());
            // The admin login is checked against every menu value and all three actions, and each
            // check must pass.
            foreach (EnumSecondMenu menu in Enum.GetValues(typeof(EnumSecondMenu)))
                foreach (string action in new[] { "View", "Update", "Delete" })
                    Assert.True(CheckAction.GetRightWithActionButton(LoginManagement.loginUser, menu.ToString(), action));
            // A user holding only the View right of the employee reports.
            int id = SqliteHelper.Insert("INSERT INTO users (user_name) VALUES (@p0)", "viewer");
            // Only the View row is inserted, so Update and Delete must come back false for this
            // user.
            SqliteHelper.ExecuteNonQuery("INSERT INTO user_rights (user_id, menu, action) VALUES (@p0, 'REPORTEMP', 'View')", id);
            Program.Open(file, "viewer");
            Assert.Equal(new[] { true, false, false }, new[] { "View", "Update", "Delete" }.Select(a => CheckAction.GetRightWithActionButton(LoginManagement.loginUser, "REPORTEMP", a)));
            // This user name has no users row, so the View right is denied. The main window still
            // builds its first tab with the HR report module.
            Program.Open(file, "nobody");
            Assert.False(CheckAction.GetRightWithActionButton(LoginManagement.loginUser, "REPORTEMP", "View"));
            Assert.IsType<UCReportModuleHR>(((TabControl)Program.MainForm().Controls[0]).TabPages[0].Controls[0]);
        }

        [Fact]
        public void CheckUpdate_SkipsWhileCheckTimeIsAhead_OtherwiseRunsTheForcedVersionWhenTheDialogIsCancelled()
        {
            // The arguments file appears only when the update program is launched, so deleting it
            // first means the later poll sees only this run's output.
            string args = Path.Combine(Application.StartupPath, "AutoUpdate.args.txt");
            File.Delete(args);
            // A CheckTime one day ahead makes the first CheckUpdate return without showing the
            // version dialog.
            Dictionary<string, string> settings = new Dictionary<string, string>
            {
                { "UpdateUrl", server.Url }, { "UpdateSoft", "Reports" }, { "UpdateArea", "EN" }, { "UpdateCategory", "Standard" },
                { "UpdateOrder", "ORD001" }, { "CurrentVersion", "1.0.0.0" }, { "CurrentNum", "0" }, { "CheckTime", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd") }
            };
            bool shown = false;
            Drive(When<frmSelectDestVersion>(f => { shown = true; Click(Find<Control>(f, "btnCancel")); }));
            // The lookup returns null for any key missing from the dictionary, which is how an
            // absent setting reaches CheckUpdate.
            Program.CheckUpdate(k => settings.ContainsKey(k) ? settings[k] : null);
            Assert.False(shown);
            // Without a CheckTime setting the check goes ahead and the dialog is shown.
            settings.Remove("CheckTime");
            Program.CheckUpdate(k => settings.ContainsKey(k) ? settings[k] : null);
            Assert.True(shown);
            // The updater runs as a separate process, so its output file is polled for up to about
            // 10 s (100 tries of 100 ms).
            for (int i = 0; i < 100 && !File.Exists(args); i++) Thread.Sleep(100);
            Assert.Contains("nver=1.1.0.0 nnum=2", string.Join(" ", File.ReadAllLines(args)));
        }
    }
}
