/*
 * Holds one update's version data and its per-culture remind and description texts. The Set*
 * methods take text: the numeric fields are converted with ToInt and Date with ToDateTime, and the
 * text fields are stored as given. GetRemind and GetDescription both go through GetText, which
 * tries the culture's entry and then the default.
 */
using System;
using System.Collections.Generic;

namespace ServiceHelper
{
    /// <summary>
    /// 版本更新信息
    /// </summary>
    public class UpdateInfo
    {
        public DateTime Date { get; set; }
        public string ForwardVersion { get; set; }
        public int ForwardNum { get; set; }
        public string CurrentVersion { get; set; }
        public int CurrentNum { get; set; }
        /// <summary>
        /// 2 为强制更新
        /// </summary>
        public int VersionLevel { get; set; }
        public string FromVersion { get; set; }
        public int FromNum { get; set; }
        public string ToVersion { get; set; }
        public int ToNum { get; set; }
        /// <summary>
        /// 按语言（如 en-US）的提醒文字
        /// </summary>
        public Dictionary<string, string> RemindStrings { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// 按语言（如 en-US）的版本说明
        /// </summary>
        public Dictionary<string, string> VersionDescriptions { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// Used when RemindStrings has no usable entry for the culture asked for.
        /// </summary>
        public string DefaultRemind { get; set; }
        public string DefaultDescription { get; set; }

        public void SetDate(string value) { Date = value.ToDateTime(); }
        public void SetForwardVersion(string value) { ForwardVersion = value; }
        public void SetForwardNum(string value) { ForwardNum = value.ToInt(); }
        public void SetCurrentVersion(string value) { CurrentVersion = value; }
        public void SetCurrentNum(string value) { CurrentNum = value.ToInt(); }
        public void SetVersionLevel(string value) { VersionLevel = value.ToInt(); }
        public void SetFromVersion(string value) { FromVersion = value; }
        public void SetFromNum(string value) { FromNum = value.ToInt(); }
        public void SetToVersion(string value) { ToVersion = value; }
        public void SetToNum(string value) { ToNum = value.ToInt(); }

        /// <summary>
        /// 当前语言的提醒文字，没有时用默认提醒；都为空时返回 null
        /// </summary>
        public string GetRemind(string cultureName)
        {
            return GetText(RemindStrings, DefaultRemind, cultureName);
        }

        /// <summary>
        /// 当前语言的版本说明，没有时用默认说明；都为空时返回 null
        /// </summary>
        public string GetDescription(string cultureName)
        {
            return GetText(VersionDescriptions, DefaultDescription, cultureName);
        }

        /// <summary>
        /// Example: cultureName "en-US" with texts {"en-US": " "} and defaultText "Later" gives
        /// "Later", because whitespace counts as missing. With defaultText "" it gives null.
        /// </summary>
        private static string GetText(Dictionary<string, string> texts, string defaultText, string cultureName)
        {
            string text;
            // A null cultureName skips the lookup, since Dictionary.TryGetValue throws on a null
            // key.
            if (cultureName != null && texts.TryGetValue(cultureName, out text) && !string.IsNullOrWhiteSpace(text))
            {
                return text;
            }
            // Callers get null, never an empty or blank string.
            return string.IsNullOrWhiteSpace(defaultText) ? null : defaultText;
        }
    }
}
