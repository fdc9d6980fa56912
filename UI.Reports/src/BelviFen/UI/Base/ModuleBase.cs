using System.Windows.Forms;
using BelviFen.Language;

namespace BelviFen.UI.Base
{
    /// <summary>
    /// Base of the report modules: texts are read through the language resources by key.
    /// </summary>
    public class ModuleBase : UserControl
    {
        private ResourcesManagement crm = Language.Language.GetLanguageRes();

        public virtual void LoadText()
        {
            crm = Language.Language.GetLanguageRes();
        }

        public string GetText(string key)
        {
            return crm.GetString(key);
        }

        public string GetText(string key, string def)
        {
            return crm.GetString(key, def);
        }
    }
}
