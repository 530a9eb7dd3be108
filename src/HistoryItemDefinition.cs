namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Definition of a history record item: sampling period, optional advanced control and device
    /// address.
    /// </summary>
    public class HistoryItemDefinition
    {
        /// <summary>
        /// 数据项的唯一编号
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 名称，采样名称，可根据此名称模糊检索
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 数据的记录间隔
        /// </summary>
        public int RecordingPeriod { get; set; }

        /// <summary>
        /// 是否启用高级设置
        /// </summary>
        public bool IsControl { get; set; }

        /// <summary>
        /// Advanced control settings, used when IsControl is true.
        /// </summary>
        public HControl HDataControl { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// 数据宽度（针对Modbus类设备）
        /// </summary>
        public DataWidth RegisterWidth { get; set; }


        /// <summary>
        /// Register id, used with RegisterWidth and MainAddress.
        /// </summary>
        public int RegisterId { get; set; }

        /// <summary>
        /// 主地址
        /// </summary>
        public int MainAddress { get; set; }


        /// <summary>
        /// SubAddress and SubIndex narrow the main address, SubIndex for a bit.
        /// </summary>
        public int SubAddress { get; set; }

        public int SubIndex { get; set; }

        /// <summary>
        /// With PortNo and StationNo, picks out the device.
        /// </summary>
        public int ServerId { get; set; }
        
        /// <summary>
        /// 端口的序号
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        /// 支持的站号
        /// </summary>
        public int StationNo { get; set; }

        public int DeviceId { get; set; }

        public string IP { get; set; }

        public int Port { get; set; }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int FractionalDigits { get; set; }

        /// <summary>
        /// 整数位数
        /// </summary>
        public int IntegralDigits { get; set; }
    }
    /// <summary>
    /// Advanced control settings: a status flag and a second device address.
    /// </summary>
    public class HControl
    {
        /// <summary>
        /// Switches the advanced control on or off.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public DataType DataType { get; set; }

        public int DeviceId { get; set; }

        /// <summary>
        /// ip地址
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        ///端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 主地址
        /// </summary>
        public int MainAddress { get; set; }

        /// <summary>
        /// 端口号
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        /// 注册的Id
        /// </summary>
        public int RegisterId { get; set; }

        /// <summary>
        /// 寄存器或者I/O宽度
        /// </summary>
        public DataWidth RegisterWidth { get; set; }

        /// <summary>
        /// 服务通信编号
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// 设备站号
        /// </summary>
        public int StationNo { get; set; }

        /// <summary>
        /// SubAddress and SubIndex narrow MainAddress the same way as in the main definition.
        /// </summary>
        public int SubAddress { get; set; }

        public int SubIndex { get; set; }
    }
}
