/*
 * Holds the parameters for a CSV export of history data: the item name, its channel names, a start
 * and end time, and a time range type. Only the name, channel list and range carry short JSON
 * keys.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class ExportHistoryDataCsvArgs
    {
        /// <summary>
        ///     Indicates the gateway box no.
        /// </summary>
        public string BoxNo { get; set; }

        [JsonProperty("name")]
        public string HdataItemName { get; set; }

        [JsonProperty("cnames")]
        public IList<string> HdataChannelNames { get; set; }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        [JsonProperty("tr")]
        public TimeRangeTypes TimeRange { get; set; }
    }
}
