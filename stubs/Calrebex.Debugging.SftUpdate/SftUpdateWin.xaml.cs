// Stand-in for the maker's updater and its update server, which are not rebuilt here. It shows the
// version, app id and address it was given and that no newer version is offered; it calls no
// address, and closing it leaves DialogResult false, so the program goes on.
using System;
using System.Windows;

namespace Calrebex.Debugging.SftUpdate
{
    /// <summary>
    /// 升级窗口（替身）
    /// </summary>
    public partial class SftUpdateWin : Window
    {
        /// <summary>
        /// languageFile为Calrebex.Styles的语言文件名，为空时用中文
        /// </summary>
        public SftUpdateWin(string version, string appId, string configUrl, int mode, string languageFile)
        {
            Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/Calrebex.Styles;component/Language/" + (languageFile ?? "zh-cn.xaml"), UriKind.Absolute)
            });
            InitializeComponent();
            VersionRun.Text = version;
            AppIdRun.Text = appId;
            AddressRun.Text = configUrl;
        }
    }
}
