/*
 * Holds one process-wide instance that carries the loaded language ResourceDictionary, which
 * DebugHelp reads for tool names.
 */
using System.Windows;

namespace Calrebex.Debugging.Common
{
    /// <summary>
    /// 全局单例信息
    /// </summary>
    public class SingletonInfo
    {
        /// <summary>
        /// Created at type initialization. The private constructor keeps it the only instance.
        /// </summary>
        private static readonly SingletonInfo instance = new SingletonInfo();

        /// <summary>
        /// 当前加载的语言资源
        /// </summary>
        public ResourceDictionary globalresdic;

        private SingletonInfo()
        {
        }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static SingletonInfo GetInstance()
        {
            return instance;
        }
    }
}
