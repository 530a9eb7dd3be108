/*
 * Enum for joining alarm conditions (none, and, or), each with a Chinese Description label.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public enum AlarmConditionCombineMethod
    {
        [System.ComponentModel.Description("无")]
        None,
        [System.ComponentModel.Description("与")]
        And,
        [System.ComponentModel.Description("或")]
        Or
    }
}
