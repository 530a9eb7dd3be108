using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// An alarm definition. It takes its address fields from DataSourceDtoV2 and adds two
    /// conditions, each with its own operand. ConditionCombineMethod decides how Condition1 and
    /// Condition2 are joined.
    /// </summary>
    public class AlarmDefinitionDtoV2 : DataSourceDtoV2
    { 
        /// <summary>
        /// 报警名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 报警组ID
        /// </summary>
        [JsonProperty("alarmGrpId")]
        public long GroupId { get; set; }

        /// <summary>
        /// 报警组名称
        /// </summary>
        [JsonProperty("alarmGrpName")]
        public string GroupName { get; set; }

        /// <summary>
        /// 报警条件A
        /// </summary>
        [JsonProperty("condition1")]
        public AlarmConditionType Condition1 { get; set; }

        /// <summary>
        /// 报警条件B
        /// </summary>
        [JsonProperty("condition2")]
        public AlarmConditionType Condition2 { get; set; }

        /// <summary>
        /// 报警上限
        /// </summary>
        [JsonProperty("operand1")]
        public decimal Operand1 { get; set; }

        /// <summary>
        /// 报警下限
        /// </summary>
        [JsonProperty("operand2")]
        public decimal Operand2 { get; set; }

        /// <summary>
        /// 报警触发规则
        /// </summary>
        [JsonProperty("condMethod")]
        public AlarmConditionCombineMethod ConditionCombineMethod { get; set; }

        /// <summary>
        /// 报警信息
        /// </summary>
        [JsonProperty("alarmMsg")]
        public String AlarmMessage { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("memo")]
        public string Memo { get; set; }
    }
}
