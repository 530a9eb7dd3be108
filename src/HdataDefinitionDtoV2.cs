/*
 * Data carriers for a history data definition, its sampling trigger condition and its control
 * options, all deriving from DataSourceDtoV2. The definition nests the control options under
 * ctrlOptions. The trigger and control types both carry a tag name, a device tag, an address type
 * and an address tag name. JsonProperty attributes set the JSON keys, which often differ from the
 * C# names, so renaming a property leaves the JSON unchanged while editing an attribute changes
 * it.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Id and Name have no attribute and are sent under their property names. RecordingPeriod,
    /// IntegralDigits and FractionalDigits travel as samplePeriod, intDigits and fracDigits.
    /// </summary>
    public class HdataDefinitionDtoV2 : DataSourceDtoV2
    {
        public long Id { get; set; }


        /// <summary>
        /// 历史数据名
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// 采样周期(s)
        /// </summary>
        [JsonProperty("samplePeriod")]
        public int RecordingPeriod { get; set; }


        /// <summary>
        /// 数值整数部分位数
        /// </summary>
        [JsonProperty("intDigits")]
        public int IntegralDigits { get; set; }


        /// <summary>
        /// 数值小数部分位数
        /// </summary>
        [JsonProperty("fracDigits")]
        public int FractionalDigits { get; set; }


        /// <summary>
        /// 是否可控
        /// </summary>
        [JsonProperty("hasCtrl")]
        public bool IsControl { get; set; }


        /// <summary>
        /// 控制选项
        /// </summary>
        [JsonProperty("ctrlOptions")]
        public HDataControlOptionsV2 ControlOptions { get; set; }


        /// <summary>
        /// Sent as memo. The flag and state that follow use the same deviceChanged and tstate keys
        /// as the alarm definition and the monitor item types.
        /// </summary>
        [JsonProperty("memo")]
        public string Memo { get; set; }


        /// <summary>
        /// 设备是否修改
        /// </summary>
        [JsonProperty("deviceChanged")]
        public bool IsDeviceChanged { get; set; }


        /// <summary>
        /// 任务状态
        /// </summary>
        [JsonProperty("tstate")]
        public TaskState TaskState { get; set; }
    }


    /// <summary>
    /// 取样条件
    /// </summary>
    public class HdataTriggerSampleConditionDto : DataSourceDtoV2
    {
        [JsonProperty("autoReset")]
        public bool AutoReset { get; set; }


        /// <summary>
        /// 取样位寄存器地址
        /// </summary>
        [JsonProperty("tagName")]
        public string TagName { get; set; }


        /// <summary>
        /// 设备标签
        /// </summary>
        [JsonProperty("deviceTag")]
        public DeviceTagMapper DeviceTagMapper { get; set; }


        /// <summary>
        /// 使用哪种设备地址
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }


        /// <summary>
        /// 地址标签名
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }


        /// <summary>
        /// Two comparisons, each a condition type with a decimal operand, are joined by
        /// ConditionCombineMethod. These use the Address condition types, not the alarm ones.
        /// </summary>
        [JsonProperty("condition1")]
        public AddressConditionType Condition1 { get; set; }


        [JsonProperty("operand1")]
        public decimal Operand1 { get; set; }


        [JsonProperty("condMethod")]
        public AddressConditionCombineMethod ConditionCombineMethod { get; set; }


        [JsonProperty("condition2")]
        public AddressConditionType Condition2 { get; set; }


        [JsonProperty("operand2")]
        public decimal Operand2 { get; set; }


        /// <summary>
        /// A text form sent alongside the structured condition fields; nothing in this class keeps
        /// it in step with them.
        /// </summary>
        [JsonProperty("conditionStr")]
        public string ConditionString { get; set; }
    }

    /// <summary>
    /// 历史数据控制选项
    /// </summary>
    public class HDataControlOptionsV2 : DataSourceDtoV2
    {
        /// <summary>
        /// 控制类型
        /// </summary>
        [JsonProperty("ctrlType")]
        public HControlType ControlType { get; set; }


        /// <summary>
        /// 取样位寄存器地址
        /// </summary>
        [JsonProperty("tagName")]
        public string TagName { get; set; }


        /// <summary>
        /// 设备标签
        /// </summary>
        [JsonProperty("deviceTag")]
        public DeviceTagMapper DeviceTagMapper { get; set; }


        /// <summary>
        /// 使用哪种设备地址
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }


        /// <summary>
        /// 地址标签名
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }
    }
}
