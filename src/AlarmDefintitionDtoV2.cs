/*
 * Data carrier for one alarm definition: two conditions with decimal operands, a method joining
 * them, and the alarm's message, group, memo and the tag, device tag and address tag it refers to.
 * Members from ConditionCombineMethod on carry JsonProperty keys, and some of those differ from
 * the C# names, such as condMethod and alarmMsg.
 */
namespace FBoxClientDriver.Contract
{
    using Newtonsoft.Json;

    public class AlarmDefintitionDtoV2 : DataSourceDtoV2
    {
        public long Id { get; set; }

        public int Code { get; set; }

        public string Name { get; set; }

        public AlarmConditionType Condition1 { get; set; }

        public AlarmConditionType Condition2 { get; set; }

        public decimal Operand1 { get; set; }

        public decimal Operand2 { get; set; }

        [JsonProperty("condMethod")]
        public AlarmConditionCombineMethod ConditionCombineMethod { get; set; }

        [JsonProperty("alarmMsg")]
        public string AlarmMessage { get; set; }

        [JsonProperty("group")]
        public AlarmGroupDtoV2 AlarmGroup { get; set; }

        [JsonProperty("memo")]
        public string Memo { get; set; }

        [JsonProperty("tagName")]
        public string TagName { get; set; }

        [JsonProperty("deviceTag")]
        public DeviceTagMapper DeviceTagMapper { get; set; }

        [JsonProperty("addressTag")]
        public AddressTagDto AddressTag { get; set; }

        [JsonProperty("deviceChanged")]
        public bool IsDeviceChanged { get; set; }

        [JsonProperty("tstate")]
        public TaskState TaskState { get; set; }
    }

    /// <summary>
    /// Holds only an Id and a Name, and sits under the key group in the alarm definition.
    /// </summary>
    public class AlarmGroupDtoV2
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
