/*
 * Looks up a tool's display name in the loaded language resources.
 */
using Calrebex.Debugging.Common.Enum;

namespace Calrebex.Debugging.Common.Help
{
    /// <summary>
    /// 调试助手帮助类
    /// </summary>
    public static class DebugHelp
    {
        /// <summary>
        /// 当前语言下该工具的调试助手名称
        /// </summary>
        public static string GetDebugHelperName(ToolType type)
        {
            // The key is ToolName_ plus the enum name, e.g. ToolName_CAT1. globalresdic must
            // already be loaded.
            return SingletonInfo.GetInstance().globalresdic["ToolName_" + type].ToString();
        }
    }
}
