/*
 * One history sample. Only the epoch number under "t" is stored; Time converts it with FromJsEpoch
 * on each read and has no setter.
 */
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    public class HistoryData
    {
        /// <summary>
        /// 记录时间的javascript相对时间
        /// </summary>
        [JsonProperty("t")]
        public long TimeJsEpoch { get; set; }

        /// <summary>
        /// 记录的时间
        /// </summary>
        public DateTime Time { get { return TimeJsEpoch.FromJsEpoch(); } }

        /// <summary>
        /// 值
        /// </summary>
        [JsonProperty("v")]
        public object Value { get; set; }

    }
}
