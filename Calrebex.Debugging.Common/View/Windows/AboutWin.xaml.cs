/*
 * About window showing the application's resource assembly version.
 */
using System.Windows;

namespace Calrebex.Debugging.Common.View.Windows
{
    /// <summary>
    /// 关于窗口，软件名称和版本
    /// </summary>
    public partial class AboutWin : Window
    {
        public AboutWin()
        {
            InitializeComponent();
            VersionText.Text = "V" + Application.ResourceAssembly.GetName().Version.ToString(3);
        }
    }
}
