namespace Calrebex.Debugging.Common
{
    /// <summary>
    /// Messenger消息标识
    /// </summary>
    public static class GlobalMessageCmd
    {
        /// <summary>
        /// 打开发送数据设置窗口
        /// </summary>
        public const string OpenSetWindowCmd = "OpenSetWindowCmd";

        /// <summary>
        /// 显示提示弹窗
        /// </summary>
        public const string SendCommonMessageShow = "SendCommonMessageShow";

        /// <summary>
        /// 打开关于窗口
        /// </summary>
        public const string OpenAboutWinCmd = "OpenAboutWinCmd";

        /// <summary>
        /// 升级软件
        /// </summary>
        public const string UpgradeSoftwareCmd = "UpgradeSoftwareCmd";

        /// <summary>
        /// 串口移除
        /// </summary>
        public const string SerialPortChangeCmd = "SerialPortChangeCmd";

        /// <summary>
        /// 语言切换
        /// </summary>
        public const string LanguageChangeCmd = "LanguageChangeCmd";

        /// <summary>
        /// 调试助手切换
        /// </summary>
        public const string DebuggingAssistantChangeCmd = "DebuggingAssistantChangeCmd";
    }
}
