/*
 * Input for writing several monitored values to one box. Each MultiWriteValueItem names its target
 * by a nullable DmonId or by group and name, and carries its Value as an untyped object.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class MultiWriteValueInput
    {
        /// <summary>
        /// Items starts as an empty list, so entries can be added directly after construction.
        /// </summary>
        public MultiWriteValueInput()
        {
            Items = new List<MultiWriteValueItem>();
        }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("items")]
        public IList<MultiWriteValueItem> Items { get; set; }
    }

    public class MultiWriteValueItem
    {
        /// <summary>
        /// This id is nullable, unlike the long ids used by the other argument types.
        /// </summary>
        [JsonProperty("dmonId")]
        public long? DmonId { get; set; }

        [JsonProperty("groupName")]
        public string GroupName { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("flag")]
        public bool Flag { get; set; }

        [JsonProperty("value")]
        public object Value { get; set; }
    }
}
