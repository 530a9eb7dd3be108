/*
 * Describes one DMon entry on top of DataSourceDtoV2, mapped to JSON with Json.NET. It covers the
 * name, digit counts, group, unit, privilege, traffic saving, dead value, bit labels, string
 * encoding, value transform and the device or address tag it is tied to.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class DMonDtoV2 : DataSourceDtoV2
    {
        /// <summary>
        /// Backing field for BitStateLabel; it stays null until the getter or setter runs.
        /// </summary>
        private BitStateLabel _bitStateLabel;
        public string Name { get; set; }

        [JsonProperty("intDigits")]
        public int IntegralDigits { get; set; }

        [JsonProperty("fracDigits")]
        public int FractionalDigits { get; set; }

        [JsonProperty("dmonGrpId")]
        public long GroupId { get; set; }

        [JsonProperty("dmonGrpName")]
        public string GroupName { get; set; }

        [JsonProperty("unit")]
        public string Unit { get; set; }

        [JsonProperty("privilege")]
        public PrivilegeType Privilege { get; set; }

        [JsonProperty("trafficSaving")]
        public bool TrafficSaving { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute. Under Json.NET's default naming, this property and Name,
        /// Encoding, StringByteOrder and CharCount go out under their C# names.
        /// </summary>
        public float DeadValue { get; set; }

        [JsonProperty("label")]
        public BitStateLabel BitStateLabel
        {
            // The first read creates labels "0" for false and "1" for true, so the getter never
            // returns null. Assigning null only makes the next read build a fresh default pair,
            // and serializing an entry with no labels set sends these defaults.
            get => _bitStateLabel ?? (_bitStateLabel = new BitStateLabel { FalseLabel = "0", TrueLabel = "1" });
            set => _bitStateLabel = value;
        }

        [JsonProperty("memo")]
        public string Memo { get; set; }

        public EncodeType Encoding { get; set; }

        public StringByteOrder StringByteOrder { get; set; }

        public int CharCount { get; set; }

        [JsonProperty("valueTransform")]
        public DmonValueTransform ValueTransform { get; set; }

        [JsonProperty("tagName")]
        public string TagName { get; set; }

        [JsonProperty("deviceTag")]
        public DeviceTagMapper DeviceTagMapper { get; set; }

        [JsonProperty("addressTag")]
        public AddressTagDto AddressTag { get; set; }
    }
}
