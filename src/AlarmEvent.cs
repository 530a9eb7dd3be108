/*
 * Holds one alarm event read from or written to JSON under short keys. Its time is kept only in
 * the Timestamp DateTime. The epoch number under "t" is converted on each access with the
 * FromJsEpoch and JsEpochTime helpers, and Timestamp itself is left out of the JSON.
 */
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    public class AlarmEvent
    {
        public AlarmEvent()
        {
        }

        /// <summary>
        /// 报警事件时间
        /// </summary>
        [JsonProperty("t")]
        public long TimestampUnixEpoch { get => Timestamp.JsEpochTime(); set => Timestamp = value.FromJsEpoch(); }

        /// <summary>
        /// 报警事件时间
        /// </summary>
        [JsonIgnore]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// 报警记录Id
        /// </summary>
        [JsonProperty("i")]
        public long AlarmId { get; set; }

        /// <summary>
        /// 事件消息类型
        /// </summary>
        [JsonProperty("a")]
        public AlarmAction Action { get; set; }

        /// <summary>
        /// 告警代码
        /// </summary>
        [JsonProperty("n")]
        public string Code { get; set; }

        /// <summary>
        /// 数据点位名称
        /// </summary>
        [JsonProperty("rn")]
        public string Name { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        [JsonProperty("m")]
        public string Message { get; set; }

        /// <summary>
        /// 报警值
        /// </summary>
        [JsonProperty("v")]
        public object Value { get; set; }

        /// <summary>
        /// Json.NET calls this ShouldSerialize method before it writes AlarmId. A zero id drops the
        /// "i" key from the output, and any nonzero id, negatives included, is written.
        /// </summary>
        public bool ShouldSerializeAlarmId()
        {
            return AlarmId != 0;
        }
    }
}
