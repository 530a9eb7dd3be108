/*
 * Has the same fields as ExportHistoryDataCsvArgs plus a Limit: the item name, channel names, time
 * window and range type. Short JSON keys appear only on name, channels and range, and Limit is 0
 * unless set.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class GetHistoryDataArgs
    {
        /// <summary>
        ///     Current gateway box no.
        /// </summary>
        public string BoxNo { get; set; }

        [JsonProperty("name")]
        public string HdataItemName { get; set; }

        [JsonProperty("cnames")]
        public IList<string> HdataChannelNames { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int Limit { get; set; }

        [JsonProperty("tr")]
        public TimeRangeTypes TimeRange { get; set; }
    }
}
