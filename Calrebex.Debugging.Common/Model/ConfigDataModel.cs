using Calrebex.Debugging.Common.Enum;

namespace Calrebex.Debugging.Common.Model
{
    /// <summary>
    /// 用户配置，保存在DebugHelper.xml
    /// </summary>
    public class ConfigDataModel
    {
        /// <summary>
        /// 界面语言
        /// </summary>
        public LanguageType Language { get; set; }

        /// <summary>
        /// 当前调试工具类型
        /// </summary>
        public ToolType ToolType { get; set; }
    }
}
