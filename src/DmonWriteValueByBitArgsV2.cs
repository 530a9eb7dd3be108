/*
 * Describes a bit-level write to one monitored item on a box. The item is named either by its id
 * or by group and name. Each WordByBit pairs a bit index with its value. Newtonsoft attributes map
 * every property to a short JSON key.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class DmonWriteValueByBitArgsV2
    {
        /// <summary>
        /// Id-based form: GroupName and Name stay null, and BoxId stays 0 because neither
        /// constructor sets it.
        /// </summary>
        public DmonWriteValueByBitArgsV2(string boxNo, long id, IList<WordByBit> wordByBits)
        {
            BoxNo = boxNo;
            Id = id;
            WordByBits = wordByBits;
        }

        /// <summary>
        /// Name-based form: Id is left at 0.
        /// </summary>
        public DmonWriteValueByBitArgsV2(string boxNo, string groupName, string name, IList<WordByBit> wordByBits)
        {
            BoxNo = boxNo;
            GroupName = groupName;
            Name = name;
            WordByBits = wordByBits;
        }

        [JsonProperty("boxId")]
        public long BoxId { get; set; }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("gname")]
        public string GroupName { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("bvs")]
        public IList<WordByBit> WordByBits { get; set; }
    }

    /// <summary>
    /// Has only this two-value constructor, so every entry is created with both an index and a
    /// value.
    /// </summary>
    public class WordByBit
    {
        public WordByBit(int index, int value)
        {
            Index = index;
            Value = value;
        }

        [JsonProperty("i")]
        public int Index { get; set; }

        [JsonProperty("v")]
        public int Value { get; set; }
    }
}
