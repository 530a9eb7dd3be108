/*
 * Like HistoryData, but it also carries the history point's id under "i". Time can be set here,
 * and setting it writes back through JsEpochTime, so TimeJsEpoch stays the only stored time.
 */
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    public class HistoryDataV2
    {
        /// <summary>
        /// 记录时间的javascript相对时间
        /// </summary>
        [JsonProperty("t")]
        public long TimeJsEpoch { get; set; }

        /// <summary>
        /// 历史数据点唯一标识
        /// </summary>
        [JsonProperty("i")]
        public long HdataDefId { get; set; }

        /// <summary>
        /// 记录的时间
        /// </summary>
        public DateTime Time { get { return TimeJsEpoch.FromJsEpoch(); } set => TimeJsEpoch = value.JsEpochTime(); }

        /// <summary>
        /// 值
        /// </summary>
        [JsonProperty("v")]
        public object Value { get; set; }
    }
}
