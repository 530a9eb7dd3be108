using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Full definition of one history data item sent for update. Only BoxId is renamed on the wire,
    /// to "boxUid"; every other property is written under its C# name, because no JsonProperty is
    /// given and no naming strategy is set in this file. Uid picks the item to change. BoxId and
    /// BoxNo both name the owning box. The address is made of RegId, RegWidth, MainAddress,
    /// SubAddress and SubIndex. IsControl and Control go together: Control is read only when
    /// IsControl is true. When IsControl is false, Control may stay null but the field is still
    /// sent.
    /// </summary>
    public class UpdateHDataDefinitionArgs
    {
        /// <summary>
        /// 历史数据项唯一ID
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 历史数据项所属的设备箱的唯一ID
        /// </summary>
        [JsonProperty("boxUid")]
        public long BoxId { get; set; }

        /// <summary>
        /// 历史数据项所属设备箱的编号
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 历史数据项的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 历史数据项的采样周期，单位：毫秒
        /// </summary>
        public int RecordingPeriod { get; set; }

        /// <summary>
        /// 历史数据项所在PLC的服务ID，0-TCP/IP，1~15-串口
        /// </summary>
        public int ServiceId { get; set; }

        /// <summary>
        /// 历史数据项所在PLC的以太网端口号或串口端口号
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 历史数据项所在PLC的站号
        /// </summary>
        public int StationNo { get; set; }

        /// <summary>
        /// 历史数据项所在PLC的设备ID
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// 历史数据的读写地址的INDEX类型，0-INDEX, 其他数值为具体偏移值。
        /// </summary>
        public int RegId { get; set; }

        /// <summary>
        /// 历史数据项的读写地址的宽度
        /// </summary>
        public DataWidth RegWidth { get; set; }

        /// <summary>
        /// 历史数据项的读写地址的主地址
        /// </summary>
        public int MainAddress { get; set; }

        /// <summary>
        /// 历史数据项的读写地址的子地址
        /// </summary>
        public int SubAddress { get; set; }

        /// <summary>
        /// 历史数据项的读写地址的块地址
        /// </summary>
        public int SubIndex { get; set; }

        /// <summary>
        /// 历史数据项的数据类型
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// 历史数据项的说明
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 历史数据项的整数位数
        /// </summary>
        public int IntDigits { get; set; }

        /// <summary>
        /// 历史数据项的小数位数
        /// </summary>
        public int FracDigits { get; set; }

        /// <summary>
        /// 指定该历史数据项是否可控制，如果是可控制的，还需要调用参数“Control”对象，控制源的相关信息。
        /// 当布尔值为真时，需要继续设置“Control”控制源对象，当布尔值为假时，则可不设置“Control”控制源对象的内容。
        /// 该对象必须存在
        /// </summary>
        public bool IsControl { get; set; }

        /// <summary>
        /// 对数据源的相关信息，如果“IsControl”字段为真，必须设置该字段的数据，否则写入数据库中的数据无效，
        /// 如果“IsControl”字段为假，则可不设置该字段内容，该字段必须存在
        /// </summary>
        public HDataControl Control { get; set; }
    }
}
