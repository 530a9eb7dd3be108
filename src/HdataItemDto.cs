/*
 * Describes one Hdata item: name, recording period, control flag and options, sample type and
 * trigger sample condition.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class HdataItemDto
    {
        public string Name { get; set; }

        /// <summary>
        /// Unlike HdataDtoV2, which uses samplePeriod and ctrlOptions, this type sends the period
        /// as period and the control options as ctrl.
        /// </summary>
        [JsonProperty("period")]
        public int RecordingPeriod { get; set; }

        [JsonProperty("hasCtrl")]
        public bool IsControl { get; set; }

        [JsonProperty("sampleType")]
        public HistorySampleType HistorySampleType { get; set; }

        [JsonProperty("ctrl")]
        public HDataControlOptionsV2 ControlOptions { get; set; }

        [JsonProperty("sampleCondition")]
        public HdataTriggerSampleConditionDto TriggerSampleCondition { get; set; }
    }
}
