/*
 * Defines one monitored data point. It holds the display format (integer and fraction digit
 * counts, zero padding on each side), the update interval and access privilege, the data type, the
 * device register address it reads, the data-point group it belongs to, and its unit.
 */
namespace FBoxClientDriver.Contract
{
    public class DataMonitorDefinition
    {
        /// <summary>
        /// 数据项的唯一标识
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int FractionalDigits { get; set; }

        /// <summary>
        /// 整数位的长度
        /// </summary>
        public int IntegralDigits { get; set; }

        /// <summary>
        /// 是否使用零补齐的左侧
        /// </summary>
        public bool ZeroPaddingLeft { get; set; }

        /// <summary>
        /// 是否使用零补齐右侧
        /// </summary>
        public bool ZeroPaddingRight { get; set; }

        /// <summary>
        /// The time between updates of the value; this class does not fix its unit.
        /// </summary>
        public int UpdateInterval { get; set; }

        public PrivilegeType Privilege { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DataType DataType { get; set; }

        /// <summary>
        /// The address fields from RegisterWidth through Port carry the same names and types as
        /// those in DataSourceV1.
        /// </summary>
        public DataWidth RegisterWidth { get; set; }

        public int RegisterId { get; set; }

        public int MainAddress { get; set; }

        public int SubAddress { get; set; }

        public int SubIndex { get; set; }

        public int ServerId { get; set; }

        public int PortNo { get; set; }

        public int StationNo { get; set; }

        public int DeviceId { get; set; }
        
        public string IP { get; set; }

        public int Port { get; set; }

        /// <summary>
        /// 数据所属的分组编号
        /// </summary>
        public long DMonGroupUid { get; set; }
        
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
    }
}
