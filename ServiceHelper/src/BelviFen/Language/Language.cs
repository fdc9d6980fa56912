/*
 * Hands out ResourcesManagement readers: one over the resources embedded with the Language type,
 * one over a .resx file loaded whole. CurrentCulture is the calling thread's UI culture, so
 * results depend on which thread asks.
 */
using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace BelviFen.Language
{
    /// <summary>
    /// 语言资源：界面文字在 Language.resx（嵌入 ServiceHelper.dll），报表预览文字在程序目录的 .resx 文件
    /// </summary>
    public class Language
    {
        public static CultureInfo CurrentCulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
        }

        public static ResourcesManagement GetLanguageRes()
        {
            return new ResourcesManagement(new ComponentResourceManager(typeof(Language)));
        }

        public static ResourcesManagement GetReportPreviewRes(string resxPath)
        {
            return new ResourcesManagement(resxPath);
        }
    }
}
