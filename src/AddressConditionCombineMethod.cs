/*
 * Enum choosing how address conditions join: None, And, or Or.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public enum AddressConditionCombineMethod
    {
        [System.ComponentModel.Description("None")]
        None,
        [JsonProperty("And")]
        And,
        [JsonProperty("Or")]
        Or
    }
}
