/*
 * Loading overlay control; its constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Calrebex.Debugging.Common.View.Controls
{
    /// <summary>
    /// 页面加载等待层
    /// </summary>
    public partial class WaitingUC : UserControl
    {
        public WaitingUC()
        {
            InitializeComponent();
        }
    }
}
