using Calrebex.Debugging.Common.Model;
using log4net;

// 日志配置取自程序的App.config
[assembly: log4net.Config.XmlConfigurator]

namespace Calrebex.Debugging.Common
{
    /// <summary>
    /// 全局参数
    /// </summary>
    public static class GlobalParas
    {
        /// <summary>
        /// 日志
        /// </summary>
        public static ILog Log { get; } = LogManager.GetLogger(typeof(GlobalParas));

        /// <summary>
        /// 当前配置
        /// </summary>
        public static ConfigDataModel CurrentConf { get; set; }

        /// <summary>
        /// 信息展示最大条数，maxShowNum设置可替换
        /// </summary>
        public static int MaxShowNum { get; set; } = 1000;

        /// <summary>
        /// 根目录
        /// </summary>
        public static string RootPath { get; set; }

        /// <summary>
        /// 调试工具目录
        /// </summary>
        public static string CalrebexDebugPath { get; set; }

        /// <summary>
        /// Hex发送数据目录
        /// </summary>
        public static string CalrebexHexSendPath { get; set; }
    }
}
