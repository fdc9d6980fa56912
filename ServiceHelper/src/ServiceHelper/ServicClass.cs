/*
 * Drives the update check. It fetches a chain of update manifests from a server, works out whether
 * a forced update applies to the running version, lets the user pick a target in
 * frmSelectDestVersion, and starts AutoUpdate.exe beside the application with the chosen versions.
 * It can also relaunch an executable elevated through a generated VBScript. Version comparisons
 * come from StringExtend, and XmlHelper parses each manifest into a VersionInfo.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace ServiceHelper
{
    public class ServicClass
    {
        /// <summary>
        /// Fetches the manifest for (version, num), then recurses with that manifest's
        /// CurrentVersion and CurrentNum to fetch the next, so the list runs from the nearest
        /// upgrade to the newest. The chain stops at a missing, unparsed or disabled manifest. It
        /// also stops after a manifest with NeedRestart set, unless wholeList is true; that
        /// manifest is still included. Any null or blank argument returns an empty list.
        /// </summary>
        public static List<VersionInfo> GetNewVersionList(string url, string soft, string area, string category, string order, string version, string num, bool wholeList)
        {
            List<VersionInfo> list = new List<VersionInfo>();
            if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(soft) ||
                 string.IsNullOrWhiteSpace(area) || string.IsNullOrWhiteSpace(category) ||
                string.IsNullOrWhiteSpace(order) || string.IsNullOrWhiteSpace(version) ||
                string.IsNullOrWhiteSpace(num))
            {
                return list;
            }
            try
            {
                object resp;
                int hr = HttpHelper.Instance.Send<string>(string.Format("{0}/{1}/{2}/{3}/{4}/AutoUpdate_{5}.{6}.xml",
                    url.TrimEnd('/'),
                    soft.Trim('/'),
                    area.Trim('/'),
                    category.Trim('/'),
                    order.Trim('/'),
                    version,
                    num), "", "application/x-any", "get", string.Empty, out resp);
                if (hr > 0 && resp != null)
                {
                    VersionInfo versionInfo = XmlHelper.GetVersionInfo(resp.ToString());
                    if (versionInfo != null && versionInfo.Enabled)
                    {
                        list.Add(versionInfo);
                        if (!versionInfo.NeedRestart || wholeList)
                        {
                            List<VersionInfo> versions = GetNewVersionList(url, soft, area, category, order, 
                                versionInfo.UpdateInfo.CurrentVersion, versionInfo.UpdateInfo.CurrentNum.ToString(), wholeList);
                            list.AddRange(versions);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // An exception leaves this level's list with whatever it had already added. Each
            // recursion level catches its own exceptions, so callers higher up keep their entries
            // and a failure only cuts the chain short.
            return list;
        }
        public static List<VersionInfo> GetNewVersionList(string url, string soft, string area, string category, string order, string version, string num)
        {
            return GetNewVersionList(url, soft, area, category, order, version, num, false);
        }

        public static bool UpdateOrNot(List<VersionInfo> versionList, string order, out string version, out string num)
        {
            frmSelectDestVersion frm = new frmSelectDestVersion();
            frm.TopMost = true;
            if (frm.ShowDialog(versionList, order) == DialogResult.Yes)
            {
                version = frm.SelectedVersion;
                num = frm.SelectedNum;
                return true;
            }
            version = "0.0.0.0";
            num = "0";
            return false;
        }

        /// <summary>
        /// Looks for forced manifests (VersionLevel 2) that apply to the running version cver/cnum,
        /// and returns the highest CurrentVersion/CurrentNum among them. The result is false when
        /// the list is empty, cver is not a four-part version, cnum is null, or no manifest
        /// applies.
        /// </summary>
        public static bool CheckForcedUpdate(List<VersionInfo> lst, string cver, string cnum, out string nver, out string nnum)
        {
            nver = "0.0.0.0";
            nnum = "0";
            if (lst == null || lst.Count == 0)
            {
                return false;
            }
            if (cver == null || cver.IsVersion() == false)
            {
                return false;
            }
            if (cnum == null)
            {
                return false;
            }
            // Normalizes cnum, so a non-numeric build number is treated as "0".
            cnum = cnum.ToInt().ToString();
            string forcedVer = nver;
            string forcedNum = nnum;
            lst.ForEach(item =>
            {
                //判断为强制更新
                if (item.UpdateInfo.VersionLevel == 2)
                {
                    //判断为从当前版本升级的强制更新
                    if (cver.EqualVersion(item.UpdateInfo.FromVersion))
                    {
                        // An exact FromVersion match also needs the build number to be at or above
                        // FromNum. The branch for a newer cver below skips the number check.
                        if (cnum.ToInt() >= item.UpdateInfo.FromNum)
                        {
                            if (item.UpdateInfo.ToVersion.IsNewVersion(cver) || ((item.UpdateInfo.ToVersion.EqualVersion(cver) && item.UpdateInfo.ToNum > cnum.ToInt())))
                            {
                                if (item.UpdateInfo.CurrentVersion.IsNewVersion(forcedVer) || (item.UpdateInfo.CurrentVersion.EqualVersion(forcedVer) && item.UpdateInfo.CurrentNum > forcedNum.ToInt()))
                                {
                                    forcedVer = item.UpdateInfo.CurrentVersion;
                                    forcedNum = item.UpdateInfo.CurrentNum.ToString();
                                }
                            }
                        }
                    }
                    else if (cver.IsNewVersion(item.UpdateInfo.FromVersion))
                    {
                        if (item.UpdateInfo.ToVersion.IsNewVersion(cver) || ((item.UpdateInfo.ToVersion.EqualVersion(cver) && item.UpdateInfo.ToNum > cnum.ToInt())))
                        {
                            if (item.UpdateInfo.CurrentVersion.IsNewVersion(forcedVer) || (item.UpdateInfo.CurrentVersion.EqualVersion(forcedVer) && item.UpdateInfo.CurrentNum > forcedNum.ToInt()))
                            {
                                forcedVer = item.UpdateInfo.CurrentVersion;
                                forcedNum = item.UpdateInfo.CurrentNum.ToString();
                            }
                        }
                    }

                }
            });
            // An unchanged pair means no forced manifest applied.
            if (nver == forcedVer && nnum == forcedNum)
            {
                return false;
            }
            nver = forcedVer;
            nnum = forcedNum;
            return true;
        }


        /// <summary>
        /// Returns false when AutoUpdate.exe is not in the startup folder. Otherwise it starts the
        /// updater with key="value" arguments, including the product name, and returns true at once
        /// without waiting for it.
        /// </summary>
        public static bool RunUpdateApp(string url, string soft, string area, string category, string order, string currentVer, string currentNum, string newVer, string newNum)
        {

            if (!File.Exists(Application.StartupPath + @"/AutoUpdate.exe"))
            {
                return false;
            }
            Process.Start(Application.StartupPath + @"/AutoUpdate.exe",
                string.Format("url=\"{0}\" soft=\"{1}\" area=\"{2}\" category=\"{3}\" order=\"{4}\" cver=\"{5}\" cnum=\"{6}\" nver=\"{7}\" nnum=\"{8}\" app=\"{9}\"",
                url, soft, area, category, order, currentVer, currentNum, newVer, newNum, Application.ProductName));
            return true;
        }

        public static bool UpdateTo(string url, string soft, string area, string category, string order, string currentVer, string currentNum, string newVer, string newNum)
        {

            return false;
        }

        /// <summary>
        /// Writes a two-line VBScript into the user's temp folder that ShellExecutes filename with
        /// the "runas" verb, which raises the UAC elevation prompt. A blank filename means this
        /// executable. The script is then run through a hidden cmd.exe. The method returns once cmd
        /// is started and does not report whether elevation happened.
        /// </summary>
        public static void RunasAdmin(string filename = null)
        {
            if (string.IsNullOrWhiteSpace(filename))
            {
                filename = Application.ExecutablePath;
            }
            File.WriteAllLines(
                 Path.Combine(
                    Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.User),
                             "getadmin.vbs"),
                 new[]{"Set UAC = CreateObject(\"Shell.Application\") ",
             "UAC.ShellExecute \"" + filename.Replace("\"", "\"\"") + "\", \"\", \"\", \"runas\", 1 "},
                                                        Encoding.Default);

            using (Process p = new Process())
            {
                p.StartInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardError = true
                };
                p.Start();
                p.StandardInput.AutoFlush = true;
                // cmd expands %temp% and launches the .vbs through its file association; "exit /B"
                // then ends the shell.
                p.StandardInput.WriteLine("%temp%\\getadmin.vbs");
                p.StandardInput.WriteLine("exit /B");
            }
        }
    }
}
