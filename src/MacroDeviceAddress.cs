using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 宏设备元素地址
    /// </summary>
    public class MacroDeviceAddress
    {
        /// <summary>
        /// 设备别名
        /// </summary>
        [JsonProperty("deviceAlias")]
        public string DeviceAlias { get; set; }

        /// <summary>
        /// 服务端Id,用于支持具有相同站号，相同端口号的两台设备，设备Id的获取调用接口 GetDeviceIdAsync
        /// </summary>
        [JsonProperty("serverId")]
        public int ServerId { get; set; }

        /// <summary>
        /// 端口号码
        /// </summary>
        [JsonProperty("portNo")]
        public int PortNo { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        [JsonProperty("deviceId")]
        public int DeviceId { get; set; }

        /// <summary>
        /// 主地址宽度
        /// </summary>
        [JsonProperty("mainAddrWidth")]
        public DataWidth MainAddressWidth { get; set; }

        /// <summary>
        /// 子地址长度
        /// </summary>
        [JsonProperty("subAddrLen")]
        public int SubAddressLength { get; set; }

        /// <summary>
        /// 站号
        /// </summary>
        [JsonProperty("stationNo")]
        public int StationNo { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        [JsonProperty("dataType")]
        public DataType DataType { get; set; }

        /// <summary>
        /// 注册Id
        /// </summary>
        [JsonProperty("regId")]
        public int RegId { get; set; }

        /// <summary>
        /// I/O宽度
        /// </summary>
        [JsonProperty("ioWidth")]
        public DataWidth DataWidth { get; set; }

        /// <summary>
        /// 寄存器名称
        /// </summary>
        [JsonProperty("regName")]
        public string RegName { get; set; }

        /// <summary>
        /// 主地址
        /// </summary>
        [JsonProperty("mainAddr")]
        public int MainAddress { get; set; }

        /// <summary>
        /// 子地址
        /// </summary>
        [JsonProperty("subAddr")]
        public int SubAddress { get; set; }

        /// <summary>
        /// 索引地址（当数据类型为Bit时）
        /// </summary>
        [JsonProperty("indexAddr")]
        public int SubIndex { get; set; }

        /// <summary>
        /// 地址信息
        /// <example>
        /// V8376 T3155F3
        /// </example>
        /// </summary>
        [JsonProperty("addressInfo")]
        public string AddressInfo { get; set; }

        /// <summary>
        /// 依赖的设备标签
        /// </summary>
        [JsonProperty("deviceTagName")]
        public string DeviceTagName { get; set; }

        /// <summary>
        /// 依赖的设备元素映射
        /// </summary>
        [JsonProperty("deviceTag")]
        public DeviceTagMapper DeviceTagMapper { get; set; }

        /// <summary>
        /// 使用的地址类型
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        /// <summary>
        /// 地址组标记名称
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }

        /// <summary>
        /// 依赖的设备地址组
        /// </summary>
        [JsonProperty("addressTag")]
        public AddressTagDto AddressTagDto { get; set; }

        /// <summary>
        /// 设备是否被替换
        /// </summary>
        [JsonProperty("deviceChanged")]
        public bool IsDeviceChanged { get; set; }

    }
}
