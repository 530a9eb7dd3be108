using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 新增用于标识webapi当前为串口还是以太网
    /// </summary>
    public enum DeviceConnectionType
    {
        /// <summary>
        /// 串口
        /// </summary> 
        Serial = 0,
        /// <summary>
        /// 以太网
        /// </summary> 
        Ethernet = 1
    }
}
