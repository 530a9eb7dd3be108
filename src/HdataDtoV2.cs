/*
 * Describes one Hdata entry on top of DataSourceDtoV2: name, sample period, digit counts, memo and
 * control settings.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class HdataDtoV2 : DataSourceDtoV2
    {
        public string Name { get; set; }

        [JsonProperty("samplePeriod")]
        public int RecordingPeriod { get; set; }

        [JsonProperty("intDigits")]
        public int IntegralDigits { get; set; }

        [JsonProperty("fracDigits")]
        public int FractionalDigits { get; set; }

        /// <summary>
        /// Sent as hasCtrl next to ctrlOptions. Nothing here keeps the flag and ControlOptions
        /// consistent, so the caller sets both.
        /// </summary>
        [JsonProperty("hasCtrl")]
        public bool IsControl { get; set; }

        [JsonProperty("ctrlOptions")]
        public HDataControlOptionsV2 ControlOptions { get; set; }

        [JsonProperty("memo")]
        public string Memo { get; set; }
    }
}
