namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Device connected to a box, with the port encoding given below.
    /// </summary>
    public class BoxDeviceInfo
    {
        /// <summary>
        /// 服务通信服务编号
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// 组合的端口号码，TCP端口/串口从 0 到 255，计算公式为：当端口号为 0至127时时为TCP端口，端口号为128 到 255 时为串口，计算规则为 portNo –128 即为相对应串口号。
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        /// 站号
        /// </summary>
        public int StationNo { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// 外部设备IP,不提供/不显示
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 外部设备IP的报端口，不提供/不显示
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
    }
}
