/*
 * Carries a box's connection state update as event data, read from compact JSON keys such as
 * tstate, feat, state, vers, net, tz and mode. The software version map is keyed by
 * BoxSoftwareTypes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using FBoxClientDriver.Contract;

namespace FBoxClientDriver
{
    public class BoxConnectionStateItem : EventArgs
    {
        [JsonProperty("tstate")]
        public BoxTaskState BoxTaskState { get; set; }

        [JsonProperty("feat")]
        public BoxFeatures Features { get; set; }

        [JsonProperty("alarmCount")]
        public int AlarmCount { get; set; }

        [JsonProperty("id")]
        public long BoxUid { get; set; }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("state")]
        public BoxConnectionState NewState { get; set; }

        [JsonProperty("vers")]
        public IDictionary<BoxSoftwareTypes, int> SoftwareVersions { get; set; }

        [JsonProperty("net")]
        public NetworkTypes NetworkType { get; set; }

        [JsonProperty("tz")]
        public String TimeZoneString { get; set; }

        /// <summary>
        /// The setter is private; Newtonsoft can still fill it because of the JsonProperty
        /// attribute, while other code cannot change it.
        /// </summary>
        [JsonProperty("rssi")]
        public int Rssi { get; private set; }

        [JsonProperty("mode")]
        public BoxOperationMode OperationMode { get; set; }
    }
}
