/*
 * Parses sample update descriptions from disk with XmlHelper.GetVersionInfo and checks every
 * parsed field, then checks that a document with a different root element gives null.
 */
using System.IO;
using global::ServiceHelper;
using Xunit;

namespace Tests.ServiceHelper
{
    public class XmlHelperTests
    {
        /// <summary>
        /// Reads from the update-server folder copied beside the test assembly, under the
        /// Reports/EN/Standard/ORD001 path, so these are the same files UpdateServer serves.
        /// </summary>
        private static string Sample(string name)
        {
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(XmlHelperTests).Assembly.Location),
                "update-server", "updates", "Reports", "EN", "Standard", "ORD001", name));
        }

        [Fact]
        public void GetVersionInfo_FillsEveryField()
        {
            VersionInfo vi = XmlHelper.GetVersionInfo(Sample("AutoUpdate_1.0.0.0.0.xml"));
            UpdateInfo ui = vi.UpdateInfo;
            Assert.True(vi.Enabled);
            Assert.Equal(new System.DateTime(2026, 11, 2), ui.Date);
            Assert.Equal("1.0.0.0/0 1.0.1.0/1 1", ui.ForwardVersion + "/" + ui.ForwardNum + " " + ui.CurrentVersion + "/" + ui.CurrentNum + " " + ui.VersionLevel);
            Assert.Equal("Faster reports.", ui.DefaultDescription);
            Assert.Equal("Schnellere Berichte.", ui.VersionDescriptions["de-DE"]);
            Assert.Equal("RPT-101", vi.RegistryFlag);
            // Fully qualified because System.IO.FileInfo is also imported; Assert.Single fails
            // unless the list has exactly one entry, and it returns that entry.
            global::ServiceHelper.FileInfo fi = Assert.Single(vi.FileList);
            Assert.Equal("UI.Reports.exe|files/1.0.1.0/UI.Reports.exe.zip|UI.Reports.exe|1.0.1.0|204800|0cc175b9c0f1b6a831c399e269772661|True|.|UI.Reports.old",
                string.Join("|", fi.FileName, fi.DownPath, fi.NewName, fi.VerNew, fi.Size, fi.MD5, fi.Decompress, fi.Location, fi.Rename));
            Assert.False(vi.NeedRestart);
            Assert.Equal("UI.Reports.exe .", vi.RestartApp + " " + vi.RestartPath);

            VersionInfo forced = XmlHelper.GetVersionInfo(Sample("AutoUpdate_1.0.1.0.1.xml"));
            Assert.Equal("2 1.0.0.0/0 1.1.0.0/2", forced.UpdateInfo.VersionLevel + " " + forced.UpdateInfo.FromVersion + "/" + forced.UpdateInfo.FromNum + " " + forced.UpdateInfo.ToVersion + "/" + forced.UpdateInfo.ToNum);
            Assert.StartsWith("The database is converted", forced.UpdateInfo.RemindStrings["en-US"]);
            Assert.Equal(forced.UpdateInfo.RemindStrings["en-US"], forced.UpdateInfo.DefaultRemind);
            Assert.True(forced.NeedRestart);

            // Enabled and UpdateInfo are both present here, yet the <Other> root makes the parser
            // return null instead of a partly filled object.
            Assert.Null(XmlHelper.GetVersionInfo("<Other Enabled=\"true\"><UpdateInfo /></Other>"));
        }
    }
}
