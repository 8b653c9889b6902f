/*
 * Main window that connects MVVM Light messenger commands to dialogs, a message overlay and
 * software update, and reports serial ports that disappear. On load it takes a snapshot of the
 * port names and hooks the window procedure. The hook keeps that snapshot current. When a device
 * arrives, it replaces the snapshot. When a device is removed, it compares the old and new lists,
 * sends the names that vanished on SerialPortChangeCmd, and stores the new list.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using Calrebex.Debugging.BLE;
using Calrebex.Debugging.Common;
using Calrebex.Debugging.Common.Enum;
using Calrebex.Debugging.Common.Model;
using Calrebex.Debugging.Common.View.Windows;
using Calrebex.Debugging.Gateway;
using Calrebex.Debugging.NB;
using Calrebex.Debugging.SftUpdate;
using Calrebex.Debugging.WiFi;
using Calrebex.Debugging.ZigBee;

namespace SyteMex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// WM_DEVICECHANGE 
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// 设备插入广播
        /// </summary>
        private const int DBT_DEVICEARRIVAL = 0x8000;
        /// <summary>
        /// 设备移除广播
        /// </summary>
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        //记录当前端口
        private string[] currentPortNames;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This snapshot is the baseline that the removal branch of DeviceChanged compares
            // against.
            currentPortNames = System.IO.Ports.SerialPort.GetPortNames();
            // The HwndSource exists once the window has a handle; if the cast gives null, no hook
            // is added and no device messages are seen.
            HwndSource hWndSource = PresentationSource.FromVisual(this) as HwndSource;
            hWndSource?.AddHook(DeviceChanged);

            Register();
        }

        //注册订阅
        private void Register()
        {
            // Handlers are keyed by a GlobalMessageCmd token; the ToolType payload is passed to
            // SendDataSetWin.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<ToolType>(this, GlobalMessageCmd.OpenSetWindowCmd, msg =>
            {
                Window win = new SendDataSetWin(msg);
                // Owner plus CenterOwner places the dialog over this window, and ShowDialog blocks
                // until it closes.
                win.Owner = this;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win.ShowDialog();
            });
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<string>(this, GlobalMessageCmd.SendCommonMessageShow, msg =>
            {
                ShowMessageBox(msg);
            });
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<string>(this, GlobalMessageCmd.OpenAboutWinCmd, msg =>
             {
                 Window win = new AboutWin();
                 win.Owner = this;
                 win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                 win.ShowDialog();
             });
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<string>(this, GlobalMessageCmd.UpgradeSoftwareCmd, msg =>
            {
                UpgradeSoftware(msg);
            });
        }

        /// <summary>
        /// 显示提示弹窗
        /// </summary>
        private void ShowMessageBox(string msg)
        {
            // Invoke runs the update synchronously on the UI thread, so senders on other threads
            // can reach the overlay control.
            this.Dispatcher.Invoke(() =>
            {
                CommonMsgBoxUC.SetShowMsg(msg);
                CommonMsgBoxUC.Visibility = Visibility.Visible;
            });
        }

        /// <summary>
        /// 升级软件
        /// </summary>
        private void UpgradeSoftware(string val)
        {
            try
            {
                string appId = System.Configuration.ConfigurationManager.AppSettings["sftIdentity"].ToString();
                string configUrl = System.Configuration.ConfigurationManager.AppSettings["loginUrl"].ToString();
                string version = System.Windows.Application.ResourceAssembly.GetName().Version.ToString();
                version = version.Substring(0, version.LastIndexOf("."));
                // Takes the language from GlobalParas.CurrentConf, unlike App, which reads the XML
                // config file.
                string lg = GlobalParas.CurrentConf.Language == LanguageType.En_us ? "en-us.xaml" : "zh-cn.xaml";
                SftUpdateWin win = new SftUpdateWin(version, appId, configUrl, 0, lg);
                // A true result closes this window; if it is the application's main window,
                // OnMainWindowClose then shuts the application down.
                if (win.ShowDialog() == true)
                    Close();
            }
            catch (Exception ex)
            {
                GlobalParas.Log.Error("检查更新发生错误：" + ex);
                MessageBox.Show("检查更新发生错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 设备插入移除监听
        /// </summary>
        private IntPtr DeviceChanged(System.IntPtr hwnd, int msg, System.IntPtr wParam, System.IntPtr lParam, ref bool handled)
        {
            if (msg == WM_DEVICECHANGE)
            {
                // Only arrival and remove-complete are acted on; other wParam values fall through
                // and leave handled unset, so default processing continues.
                if (wParam.ToInt32() == DBT_DEVICEARRIVAL || wParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
                {
                    if (wParam.ToInt32() == DBT_DEVICEARRIVAL)   //插入设备
                    {
                        // Arrival only refreshes the snapshot and sends no message.
                        currentPortNames = SerialPort.GetPortNames();
                        return IntPtr.Zero;
                    }
                    else       //移除设备
                    {
                        //获取此刻的端口列表
                        var portNames = SerialPort.GetPortNames();
                        //与之前端口列表作比较,并记录下不同之处
                        List<string> names = new List<string>();
                        // Example: old {COM3, COM4} and new {COM3} give names = [COM4]. Removing a
                        // non-serial device gives an empty list, which is still sent.
                        currentPortNames.ToList().ForEach(p =>
                        {
                            // Find returns null for a string that is absent, and == compares
                            // ordinally, so case matters.
                            if (portNames.ToList().Find(t => t == p) == null)
                            {
                                names.Add(p);
                            }
                        });
                        // The snapshot is replaced before sending, so the next removal is compared
                        // against the current ports.
                        currentPortNames = portNames;
                        //更新窗口的端口
                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(names, GlobalMessageCmd.SerialPortChangeCmd);
                        return IntPtr.Zero;
                    }
                }
            }
            return IntPtr.Zero;
        }
    }
}
