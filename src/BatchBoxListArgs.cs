/*
 * Wraps a list of boxes to register in one batch. Each BatchBox is written with the single-letter
 * JSON keys a, s, p and g for alias, serial number, password and group name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace FBoxClientDriver.Contract
{
    public class BatchBoxListArgs
    {
        public BatchBoxListArgs()
        {
        }

        public BatchBoxListArgs(IList<BatchBox> batchBoxes)
        {
            BatchBoxes = batchBoxes;
        }

        public IList<BatchBox> BatchBoxes { get; set; }
    }

    public class BatchBox
    {
        [JsonProperty("a")]
        public string Alias { get; set; }

        [JsonProperty("s")]
        public string BoxNo { get; set; }

        [JsonProperty("p")]
        public string Password { get; set; }

        [JsonProperty("g")]
        public string GroupName { get; set; }
    }
}
