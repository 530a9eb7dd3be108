using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Address of a value on a PLC, shared by other definitions. DataType, RegId, IoWidth,
    /// BitIndexEnabled and BitIndex carry no JsonProperty and go under their C# names. The rest use
    /// short keys such as "station", "addr" and "addrBlk". BitIndex has meaning only when
    /// BitIndexEnabled is true.
    /// </summary>
    public class DataSourceDtoV2
    {
        /// <summary>
        /// 采集器的名称，必填
        /// </summary>
        [JsonProperty("devAlias")]
        public string DevAlias { get; set; }
        /// <summary>
        /// 站台号，必填
        /// </summary>
        [JsonProperty("station")]
        public int StationNo { get; set; }
        /// <summary>
        /// 读写数据的类型，必填
        /// </summary>
        public DataType DataType { get; set; }
        /// <summary>
        /// 读写数据的定位模式，必填
        /// </summary>
        public int RegId { get; set; }
        /// <summary>
        /// 读写数据的寄存器宽度，必填
        /// </summary>
        public DataWidth IoWidth { get; set; }
        /// <summary>
        /// 读写数据的寄存区名称，必填
        /// </summary>
        [JsonProperty("regName")]
        public string RegName { get; set; }
        /// <summary>
        /// 读写数据的主地址，必填
        /// </summary>
        [JsonProperty("addr")]
        public int MainAddress { get; set; }
        /// <summary>
        /// 读写数据的子地址，必填
        /// </summary>
        [JsonProperty("subAddr")]
        public int SubAddress { get; set; }
        /// <summary>
        /// 读写数据的块索引，必填
        /// </summary>
        [JsonProperty("addrBlk")]
        public int SubIndex { get; set; }
        /// <summary>
        /// 是否是位采集，位采集数据以布尔值的形式返回，必填
        /// </summary>
        public bool BitIndexEnabled { get; set; }
        /// <summary>
        /// 当是以定义位采集的情况下生效，必填
        /// </summary>
        public int BitIndex { get; set; }
        /// <summary>
        /// 集合地址卡描述，非必填
        /// </summary>
        [JsonProperty("addrDesc")]
        public string AddressDescription { get; set; }
     
    }
}
