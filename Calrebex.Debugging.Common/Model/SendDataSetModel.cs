using System.Collections.Generic;

namespace Calrebex.Debugging.Common.Model
{
    /// <summary>
    /// 发送数据设置，各工具类型的预设发送数据
    /// </summary>
    public class SendDataSetModel
    {
        /// <summary>
        /// 预设发送数据
        /// </summary>
        public List<SendDataModel> SendDatas { get; set; } = new List<SendDataModel>();
    }
}
