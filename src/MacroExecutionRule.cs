/*
 * Rule for when a macro runs: a repeat cycle with its unit, a device address, and two conditions
 * with operands joined by a combine method, each member under an explicit JSON key.
 */
namespace FBoxClientDriver.Contract
{
    using Newtonsoft.Json;

    public class MacroExecutionRule
    {
        [JsonProperty("repeatCycle")]
        public int RepeatCycle { get; set; }

        [JsonProperty("repeatCycleUnit")]
        public RepeatCycleUnit RepeatCycleUnit { get; set; }

        [JsonProperty("macroDeviceAddress")]
        public MacroDeviceAddress MacroDeviceAddress { get; set; }

        [JsonProperty("condition1")]
        public MacroConditionType Condition1 { get; set; }

        [JsonProperty("condition2")]
        public MacroConditionType Condition2 { get; set; }

        /// <summary>
        /// Operands are double here, whereas the alarm and history data conditions use decimal.
        /// </summary>
        [JsonProperty("operand1")]
        public double Operand1 { get; set; }

        [JsonProperty("operand2")]
        public double Operand2 { get; set; }

        [JsonProperty("condMethod")]
        public MarcoConditionCombineMethod ConditionCombineMethod { get; set; }
    }
}
