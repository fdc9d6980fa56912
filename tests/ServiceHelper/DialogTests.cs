/*
 * Tests the ServiceHelper update dialogs against the local update server fixture. The constructor
 * fetches the version list once per test, and UpdateOrNot and frmRemind are then driven by queued
 * Dialogs steps. UpdateOrNot shows the version list, then a remind dialog for the checked
 * versions, and returns the chosen version through out parameters. Cancelling the remind dialog
 * goes back to the list, and OK with nothing checked shows a message before the list returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::ServiceHelper;
using Xunit;
using static Tests.ServiceHelper.Dialogs;

namespace Tests.ServiceHelper
{
    public class DialogTests : IClassFixture<UpdateServer>
    {
        private readonly List<VersionInfo> list;

        public DialogTests(UpdateServer server)
        {
            // English culture selects the English captions and the en-US remind texts checked
            // below.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            list = ServicClass.GetNewVersionList(server.Url, "Reports", "EN", "Standard", "ORD001", "1.0.0.0", "0", true);
        }

        [Fact]
        public void UpdateOrNot_OK_ReturnsTheHighestCheckedVersion_AfterTheRemind()
        {
            string caption = null, remind = null, secondRemind = null;
            bool[] enabled = null;
            UCVersionInfo last = null;
            Drive(When<frmSelectDestVersion>(f =>
            {
                caption = Find<Control>(f, "lblCaption").Text + "|" + Find<Control>(f, "btnOK").Text;
                List<UCVersionInfo> items = All(f).OfType<UCVersionInfo>().ToList();
                enabled = items.Select(uc => Find<CheckBox>(uc, null).Enabled).ToArray();
                foreach (UCVersionInfo uc in items.Where(uc => uc.CurrentVersionInfo.UpdateInfo.CurrentVersion != "1.0.1.0")) Find<CheckBox>(uc, null).Checked = true;
                last = items.Single(uc => uc.CurrentVersionInfo.UpdateInfo.CurrentVersion == "1.2.0.0");
                Click(Find<Control>(f, "btnOK"));
            }), When<frmRemind>(f =>
            {
                remind = Find<TextBox>(f, "txtBoxRemindInfo").Text;
                Click(Find<Control>(f, "btnCancel"));
            }), When<frmSelectDestVersion>(f =>
            {
                // Back in the list: 1.2.0.0 is unchecked before the next OK.
                Find<CheckBox>(last, null).Checked = false;
                Click(Find<Control>(f, "btnOK"));
            }), When<frmRemind>(f =>
            {
                secondRemind = Find<TextBox>(f, "txtBoxRemindInfo").Text;
                Click(Find<Control>(f, "btnOK"));
            }));
            string version, num;
            Assert.True(ServicClass.UpdateOrNot(list, "ORD001", out version, out num));
            Assert.Equal("1.1.0.0/2", version + "/" + num);
            Assert.Equal("Update List|OK", caption);
            Assert.Equal(new[] { true, true, false }, enabled);
            // Each checked version, highest first, is shown as the order, the version, a dot and
            // its number, a line break, then its remind text. The entries follow each other with
            // no separator.
            Assert.Equal("ORD001 1.2.0.0.3\r\nThe report cards are rebuilt at the first start.ORD001 1.1.0.0.2\r\nThe database is converted during this update. Make a backup first.", remind);
            Assert.Equal("ORD001 1.1.0.0.2\r\nThe database is converted during this update. Make a backup first.", secondRemind);
            // Accepting an update writes today's date as CheckTime into the running application's
            // config file.
            Assert.Contains("key=\"CheckTime\" value=\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\"", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
        }

        [Fact]
        public void UpdateOrNot_OKWithNothingChecked_ShowsTheMessage_ThenCancel()
        {
            bool message = false;
            // OK with nothing checked shows a message box; once it is closed the list appears
            // again, and Cancel ends with false and version 0.0.0.0.
            Drive(When<frmSelectDestVersion>(f => Click(Find<Control>(f, "btnOK"))),
                WhenMessageBox(f => { message = true; f.Close(); }),
                When<frmSelectDestVersion>(f => Click(Find<Control>(f, "btnCancel"))));
            string version, num;
            Assert.False(ServicClass.UpdateOrNot(list, "ORD001", out version, out num));
            Assert.True(message);
            Assert.Equal("0.0.0.0", version);
        }

        /// <summary>
        /// Builds a version whose RemindStrings holds one text for the given culture, with a
        /// separate default remind.
        /// </summary>
        private static VersionInfo Remind(string version, string culture, string text, string defaultText)
        {
            VersionInfo vi = new VersionInfo { UpdateInfo = new UpdateInfo { CurrentVersion = version, CurrentNum = 1, DefaultRemind = defaultText } };
            vi.UpdateInfo.RemindStrings[culture] = text;
            return vi;
        }

        [Fact]
        public void FrmRemind_ShowsEachHeadingAndCultureRemind_EmptyListIsOKUnshown()
        {
            string text = null;
            Drive(When<frmRemind>(f => { text = Find<TextBox>(f, "txtBoxRemindInfo").Text; Click(Find<Control>(f, "btnCancel")); }));
            List<VersionInfo> reminds = new List<VersionInfo> { Remind("2.0.0.0", "en-US", "Culture text.", "Default."), Remind("2.1.0.0", "de-DE", "Deutsch.", "Default text."), Remind("2.2.0.0", "de-DE", "", null) };
            // Under en-US, the first version uses its own en-US text. The second has only de-DE
            // text, so its default is used. The third has neither a usable text nor a default and
            // is left out.
            Assert.Equal(DialogResult.Cancel, new frmRemind().ShowDialog(reminds, "ORD9"));
            Assert.Equal("ORD9 2.0.0.0.1\r\nCulture text.ORD9 2.1.0.0.1\r\nDefault text.", text);

            frmRemind empty = new frmRemind();
            // With no versions the dialog returns OK without ever creating a window handle.
            Assert.Equal(DialogResult.OK, empty.ShowDialog(new List<VersionInfo>(), "ORD9"));
            Assert.False(empty.IsHandleCreated);
        }
    }
}
