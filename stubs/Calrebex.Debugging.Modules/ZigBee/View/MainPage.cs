// Stand-in for the maker's ZigBee debugging module: its pages are ModulePage.
using System.Windows.Controls;
using Calrebex.Debugging.Common.Enum;
using Calrebex.Debugging.Modules;

namespace Calrebex.Debugging.ZigBee.View
{
    /// <summary>
    /// ZigBee 调试模块入口（替身）
    /// </summary>
    public class MainPage
    {
        /// <summary>
        /// 新建该工具的调试页面
        /// </summary>
        public Page CreatePage(ToolType type)
        {
            return new ModulePage("ZigBee", type);
        }
    }
}
