// Stand-in for the maker's serial-port debugging modules (ZigBee, Gateway, BLE, Wi-Fi, NB-IoT, SMesh,
// Cat.1), which are not rebuilt here. Each module's MainPage.CreatePage returns one of these pages: it
// shows the module and the tool's name, and lists the removed serial ports it is told of.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Calrebex.Debugging.Common;
using Calrebex.Debugging.Common.Enum;
using GalaSoft.MvvmLight.Messaging;

namespace Calrebex.Debugging.Modules
{
    /// <summary>
    /// 调试模块页面（替身）
    /// </summary>
    public class ModulePage : Page
    {
        private readonly ListBox removedPorts = new ListBox { MinHeight = 100 };

        public ModulePage(string module, ToolType type)
        {
            var toolName = new TextBlock { FontSize = 16, Margin = new Thickness(0, 8, 0, 16) };
            toolName.SetResourceReference(TextBlock.TextProperty, "ToolName_" + type);
            var portsLabel = new TextBlock();
            portsLabel.SetResourceReference(TextBlock.TextProperty, "Lbl_RemovedPorts");
            Content = new StackPanel
            {
                Margin = new Thickness(20),
                Children = { new TextBlock { Text = module, FontSize = 24 }, toolName, portsLabel, removedPorts }
            };
            Messenger.Default.Register<List<string>>(this, GlobalMessageCmd.SerialPortChangeCmd, names => names.ForEach(p => removedPorts.Items.Add(p)));
        }
    }
}
