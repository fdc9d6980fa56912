/*
 * Looks text up first in an in-memory dictionary, then in the embedded resource manager if one was
 * given. The dictionary is filled by SetString or copied whole from a .resx file at construction.
 * An instance built from a .resx file has no manager, so ApplyResources does nothing there.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace BelviFen.Language
{
    /// <summary>
    /// 读取语言资源（嵌入的资源或 .resx 文件），SetString 的值优先
    /// </summary>
    public class ResourcesManagement
    {
        private ComponentResourceManager manager;
        private Dictionary<string, object> values = new Dictionary<string, object>();

        public ResourcesManagement()
        {
        }

        public ResourcesManagement(ComponentResourceManager manager)
        {
            this.manager = manager;
        }

        public ResourcesManagement(string resxPath)
        {
            using (ResXResourceReader reader = new ResXResourceReader(resxPath))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    // A key repeated in the file keeps its last value.
                    values[(string)entry.Key] = entry.Value;
                }
            }
        }

        public string GetString(string key)
        {
            // The key doubles as the fallback, so a missing "Save" comes back as "Save".
            return GetString(key, key);
        }

        public string GetString(string key, string defaultValue)
        {
            object value;
            if (values.TryGetValue(key, out value))
            {
                // A stored value that is not a string also yields defaultValue, without falling
                // through to the manager.
                return value as string ?? defaultValue;
            }
            string text = manager == null ? null : manager.GetString(key);
            return text ?? defaultValue;
        }

        public void SetString(string key, string value)
        {
            values[key] = value;
        }

        public void ApplyResources(Control control, string name)
        {
            if (manager != null)
            {
                manager.ApplyResources(control, name);
            }
        }
    }
}
