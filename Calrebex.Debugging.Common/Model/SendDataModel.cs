using Calrebex.Debugging.Common.Enum;

namespace Calrebex.Debugging.Common.Model
{
    /// <summary>
    /// 一条预设发送数据
    /// </summary>
    public class SendDataModel
    {
        /// <summary>
        /// 所属工具类型
        /// </summary>
        public ToolType ToolType { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 发送的数据
        /// </summary>
        public string Data { get; set; }
    }
}
