/*
 * Holds the labels for a bit's true and false states, serialized as ttext and ftext.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class BitStateLabel
    {
        [JsonProperty("ttext")]
        public string TrueLabel { get; set; }

        [JsonProperty("ftext")]
        public string FalseLabel { get; set; }
    }
}
