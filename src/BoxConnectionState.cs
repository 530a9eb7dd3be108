/*
 * Box connection state, each member with a Chinese Description label; Undetermined is the default
 * value 0.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public enum BoxConnectionState
    {
        [System.ComponentModel.Description("未知")]
        Undetermined,
        [System.ComponentModel.Description("已连接")]
        Connected,
        [System.ComponentModel.Description("超时")]
        TimedOut,
        [System.ComponentModel.Description("已断开")]
        Disconnected
    }
}
