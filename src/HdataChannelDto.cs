/*
 * Describes one Hdata channel on top of DataSourceDtoV2, serialized as name, desc, intDigits and
 * fracDigits. Unit has no attribute and keeps its C# name.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class HdataChannelDto : DataSourceDtoV2
    {
        [JsonProperty("name")]
        public string ChannelName { get; set; }

        public string Unit { get; set; }

        [JsonProperty("desc")]
        public string Description { get; set; }

        [JsonProperty("intDigits")]
        public int IntegralDigits { get; set; }

        [JsonProperty("fracDigits")]
        public int FractionalDigits { get; set; }
    }
}
