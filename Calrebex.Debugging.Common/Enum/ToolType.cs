/*
 * Debugging tool kinds. Member names form resource keys such as ToolName_NB, and the first member
 * is the zero default.
 */
namespace Calrebex.Debugging.Common.Enum
{
    /// <summary>
    /// 调试工具类型，第一个为默认工具
    /// </summary>
    public enum ToolType
    {
        Zigbee_CALREBEX_WIFI,
        Zigbee_WIFI_COEXIST,
        Sigmesh_ZIGBEE_WIFI,
        Gateway,
        Ble_BLE,
        Ble_ZIGBEE,
        Ble_ZIGBEE_WIFI,
        Wifi_WIFI,
        Wifi_WIFI_BT,
        Wifi_WIFI_ZIGBEE,
        NB,
        SMesh,
        Wifi_WIFI_BT_TestTool,
        CAT1
    }
}
