/*
 * History data laid out by row: each row has one timestamp under t, converted through
 * JavascriptEpochConverter, and a list of untyped values under c.
 */
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract.Entity
{
    public class ByRowHistoryData
    {
        [JsonProperty("rows")]
        public IList<ByRowHistoryDataRow> Rows { get; set; }

    }


    public class ByRowHistoryDataRow
    {

        [JsonProperty("t")]
        [JsonConverter(typeof(JavascriptEpochConverter))]
        public DateTime Time { get; set; }

        [JsonProperty("c")]
        public IList<object> Values { get; set; }


    }

}
