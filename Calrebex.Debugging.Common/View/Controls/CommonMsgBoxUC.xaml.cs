/*
 * Message popup control. SetShowMsg fills the text, and the OK button hides the control rather
 * than closing a window.
 */
using System.Windows;
using System.Windows.Controls;

namespace Calrebex.Debugging.Common.View.Controls
{
    /// <summary>
    /// 提示弹窗
    /// </summary>
    public partial class CommonMsgBoxUC : UserControl
    {
        public CommonMsgBoxUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示内容
        /// </summary>
        public void SetShowMsg(string msg)
        {
            MsgText.Text = msg;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Once collapsed, something must set Visibility back to Visible before the next
            // message shows.
            Visibility = Visibility.Collapsed;
        }
    }
}
