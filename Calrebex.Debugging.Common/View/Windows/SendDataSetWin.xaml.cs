/*
 * Edits the preset send data of one tool type. The constructor loads the whole settings file and
 * shows only that tool's entries in the grid. Saving swaps those entries in the full model and
 * rewrites the file.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Calrebex.Debugging.Common.Enum;
using Calrebex.Debugging.Common.Help;
using Calrebex.Debugging.Common.Model;

namespace Calrebex.Debugging.Common.View.Windows
{
    /// <summary>
    /// 发送数据设置窗口，编辑当前工具的预设发送数据
    /// </summary>
    public partial class SendDataSetWin : Window
    {
        private readonly ToolType toolType;
        private readonly SendDataSetModel setModel;
        private readonly ObservableCollection<SendDataModel> sendDatas;

        public SendDataSetWin(ToolType type)
        {
            InitializeComponent();
            toolType = type;
            // A missing or unreadable file yields an empty model, so the grid opens with no rows.
            setModel = FileHelp.SettingPath().ReadConfig<SendDataSetModel>() ?? new SendDataSetModel();
            // The rows are the same objects held in setModel, so grid edits change them in place.
            sendDatas = new ObservableCollection<SendDataModel>(setModel.SendDatas.Where(p => p.ToolType == type));
            SendDataGrid.ItemsSource = sendDatas;
        }

        /// <summary>
        /// 保存后关闭，其他工具的数据保持不变
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Commits a row still being edited so its values are included in the save.
            SendDataGrid.CommitEdit(DataGridEditingUnit.Row, true);
            // The edited entries are already in the list, so removing before re-adding avoids
            // duplicates.
            setModel.SendDatas.RemoveAll(p => p.ToolType == toolType);
            foreach (var item in sendDatas)
            {
                // A row created in the grid starts with the default ToolType, so each row is
                // stamped with this window's tool.
                item.ToolType = toolType;
                setModel.SendDatas.Add(item);
            }
            FileHelp.SaveSettingFile(setModel.XmlSerialize());
            Close();
        }
    }
}
