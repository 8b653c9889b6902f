/*
 * Small file and config helpers: reading appSettings, writing text files, locating and saving the
 * send-data settings XML under GlobalParas.CalrebexDebugPath, and picking a folder through a
 * WinForms dialog.
 */
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Calrebex.Debugging.Common.Help
{
    /// <summary>
    /// 文件和配置帮助类
    /// </summary>
    public static class FileHelp
    {
        /// <summary>
        /// 读取appSettings，未设置时为null
        /// </summary>
        public static string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        public static void SaveFile(string content, string path)
        {
            // Creates or overwrites the whole file; the folder must already exist.
            File.WriteAllText(path, content);
        }

        /// <summary>
        /// 发送数据设置文件路径
        /// </summary>
        public static string SettingPath()
        {
            // CalrebexDebugPath must be set first; a folder Debug gives Debug\SendDataSet.xml.
            return Path.Combine(GlobalParas.CalrebexDebugPath, "SendDataSet.xml");
        }

        /// <summary>
        /// 保存发送数据设置文件
        /// </summary>
        public static void SaveSettingFile(string content)
        {
            SaveFile(content, SettingPath());
        }

        /// <summary>
        /// 选择文件夹，取消时为空
        /// </summary>
        public static string SelectFolder()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // Any result other than OK, including cancel, yields an empty string.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : string.Empty;
            }
        }
    }
}
