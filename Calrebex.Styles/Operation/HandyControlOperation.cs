/*
 * Switches the UI culture that controls use for their text.
 */
using System.Globalization;
using System.Threading;

namespace Calrebex.Styles.Operation
{
    /// <summary>
    /// HandyControl控件语言
    /// </summary>
    public static class HandyControlOperation
    {
        /// <summary>
        /// 切换控件语言（"zh-cn"或"en"），设为当前及默认UI文化
        /// </summary>
        public static void ChangeLanguage(string lang)
        {
            // An unknown culture name throws CultureNotFoundException.
            var culture = new CultureInfo(lang);
            // The current thread changes at once, and the default also covers threads that have
            // not set their own UI culture.
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
