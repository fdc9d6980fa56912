/*
 * Holds one update package: its UpdateInfo, restart settings and the FileInfo list of its files.
 * UCVersionInfo disables the check box of a version whose DisabledVersion is set.
 */
using System.Collections.Generic;

namespace ServiceHelper
{
    /// <summary>
    /// 一个更新描述文件（AutoUpdate_版本.序号.xml）的内容
    /// </summary>
    public class VersionInfo
    {
        public UpdateInfo UpdateInfo { get; set; }
        public bool Enabled { get; set; }
        public bool NeedRestart { get; set; }
        public string RestartPath { get; set; }
        public string RestartApp { get; set; }
        public string RegistryFlag { get; set; }
        public List<FileInfo> FileList { get; set; } = new List<FileInfo>();
        /// <summary>
        /// 被强制更新覆盖的版本，不能选择
        /// </summary>
        public bool DisabledVersion { get; set; }

        public void SetEnabled(string value) { Enabled = value.ToBool(false); }
        public void SetNeedRestart(string value) { NeedRestart = value.ToBool(false); }
        public void SetRestartPath(string value) { RestartPath = value; }
        public void SetRestartApp(string value) { RestartApp = value; }

        /// <summary>
        /// 提醒文字前的标题行
        /// </summary>
        public string ToString(string order)
        {
            // Example: order "1.", CurrentVersion "2.0" and CurrentNum 5 give "1. 2.0.5\r\n".
            // UpdateInfo must be set before this is called.
            return string.Format("{0} {1}.{2}\r\n", order, UpdateInfo.CurrentVersion, UpdateInfo.CurrentNum);
        }
    }
}
