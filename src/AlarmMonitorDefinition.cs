/*
 * Describes one alarm rule as it comes from JSON: up to two conditions, each with its own operand,
 * joined by a combine method. It also holds the message, group, data type, current alarm state,
 * last trigger and recovery times, and the value seen at the last event. DataSourceV1 gives the
 * device address the watched value is read from: register, main and sub address, bit index,
 * server, port, station and device. Only some keys are renamed with JsonProperty.
 */
using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    public class AlarmMonitorDefinition
    {
        public long Uid { get; set; }

        /// <summary>
        /// 报警代码
        /// </summary>
        public int Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Each condition goes with the operand of the same number: Condition1 with Operand1 and
        /// Condition2 with Operand2.
        /// </summary>
        public AlarmConditionType Condition1 { get; set; }

        public AlarmConditionType Condition2 { get; set; }

        public decimal Operand1 { get; set; }

        public decimal Operand2 { get; set; }

        /// <summary>
        /// Sent as "condMethod"; it says how the two condition results are combined.
        /// </summary>
        [JsonProperty("condMethod")]
        public AlarmConditionCombineMethod ConditionCombineMethod { get; set; }

        public string AlarmMessage { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// Sent as "group", with the whole AlarmGroup object nested rather than only its Uid.
        /// </summary>
        [JsonProperty("group")]
        public AlarmGroup AlarmGroup { get; set; }

        public DataType DataType { get; set; }

        /// <summary>
        /// 告警状态
        /// </summary>
        public AlarmState AlarmState { get; set; }

        /// <summary>
        /// 上次触发时间
        /// </summary>
        public DateTime? LastTriggeredTime { get; set; }

        /// <summary>
        /// 上次恢复时间
        /// </summary>
        public DateTime? LastRecoveredTime { get; set; }

        /// <summary>
        /// 数据源
        /// </summary>
        [JsonProperty("src")]
        public DataSourceV1 DataSource { get; set; }

        /// <summary>
        /// 产生上一条数据，判断后当前布尔值
        /// </summary>
        public object ValueOnLastEvent { get; set; }

    }

    /// <summary>
    /// The address of an alarm's data point. PortNo follows the rule in its own comment, so 5 is a
    /// TCP port and 130 is serial port 2 (130 - 128).
    /// </summary>
    public class DataSourceV1
    {

        /// <summary>
        /// Sent as "regWidth"; the width of the register the value is read from.
        /// </summary>
        [JsonProperty("regWidth")]
        public DataWidth RegisterWidth { get; set; }

        /// <summary>
        /// 注册的id
        /// </summary>
        [JsonProperty("regId")]
        public int RegisterId { get; set; }

        /// <summary>
        /// 主地址的类型，八进制表示的地址
        /// </summary>
        [JsonProperty("mainAddr")]
        public int MainAddress { get; set; }
        
        /// <summary>
        /// 附加地址
        /// </summary>
        [JsonProperty("subAddr")]
        public int SubAddress { get; set; }

        /// <summary>
        /// 位元地址
        /// </summary>
        public int SubIndex { get; set; }

        public int ServerId { get; set; }

        /// <summary>
        /// 组合的端口号码，TCP端口/串口从 0 到 255，计算公式为：当端口号为 0至127时时为TCP端口，端口号为128 到 255 时为串口，计算规则为 portNo –128 即为相对应串口号。
        /// </summary>
        
        public int PortNo { get; set; }

        public int StationNo { get; set; }

        public int DeviceId { get; set; }
        
        /// <summary>
        /// 支持访问通信服务器端口的ip地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 支持访问通信服务器的端口
        /// </summary>
        public int Port { get; set; }
    }
}
