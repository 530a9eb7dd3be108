using System;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Add-or-update request for a connected controller device. TCP, serial and TCP-client fields
    /// are all present, and which group applies depends on Interface.
    /// </summary>
    public class AddOrUpdatePlcDeviceV2
    {
        /// <summary>
        /// Identifies the device type, together with PlcName.
        /// </summary>
        public int PlcId { get; set; }
        public string PlcName { get; set; }
        public string Alias { get; set; }
        public ServerType Type { get; set; }
        /// <summary>
        /// 设备接口设备类型
        /// </summary>
        public PlcClass Class { get; set; }
        /// <summary>
        /// 该设备默认的modbus设备地址
        /// </summary>
        public int DefaultStationNo { get; set; }
        /// <summary>
        /// 串口设备地址
        /// </summary>
        public int SlaveNo { get; set; }

        /// <summary>
        /// Serialized as "advanced" rather than the property name.
        /// </summary>
        [JsonProperty("advanced")]
        public PlcAdvancedSettings PlcAdvancedSettings { get; set; }

        /*
         * tcp ip setting
         */
        public DeviceInterfaceTypes Interface { get; set; }
        /// <summary>
        /// Port for the TCP/IP interface; separate from Port, which belongs to the TCP-client
        /// settings below.
        /// </summary>
        public int PortNo { get; set; }

        /*
         * Serial device setting
         */
        /// <summary>
        /// 设备通讯波特率
        /// </summary>
        public int BaudRate { get; set; }
        /// <summary>
        /// 串口数据位
        /// </summary>
        public int DataBits { get; set; }
        /// <summary>
        /// 串口停止位
        /// </summary>
        public int StopBits { get; set; }
        /// <summary>
        /// 串口校验位
        /// </summary>
        public ParityType ParityType { get; set; }

        /*
         * tcp client ip setting
         */
        public string Ip { get; set; }
        /// <summary>
        /// Remote port used with Ip when the device is reached as a TCP client.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 设备是否广播
        /// </summary>
        public bool EnableBroadcast { get; set; }
        /// <summary>
        /// 广播地址
        /// </summary>
        public int BroadcastStationNo { get; set; }

        /// <summary>
        /// Parameterless so callers fill properties and the serializer can create it; nothing is
        /// initialized, so all settings start at defaults.
        /// </summary>
        public AddOrUpdatePlcDeviceV2()
        {
        }
    }
}
