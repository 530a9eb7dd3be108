/*
 * Entity classes for box registrations as read from JSON. A registration links an alias and a
 * group to an FBox, which carries its communication server URLs. BoxStateLog records one box event
 * with a timestamp. Short JSON keys (cs, group, t, n, i, s) map these properties.
 */
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract.Entity
{
    public class BoxRegistration
    {

        public long Id { get; set; }

        public string Alias { get; set; }


        public FBox Box { get; set; }


        public long BoxUid { get; set; }

        [JsonProperty("group")]
        public BoxGroupEntity Group { get; set; }

        public BoxRegistration()
        {

        }

    }

    public class BoxGroupEntity
    {

        public long Id { get; set; }

        public string Name { get; set; }
        public BoxGroupEntity()
        {

        }
    }

    /// <summary>
    /// Unlike BoxDto, the constructor leaves CommServer null until it is set or deserialized.
    /// </summary>
    public class FBox
    {
        /// <summary>
        /// //fclient应用需要用到
        /// </summary>
        public long Id { get; set; }

        public BoxTypes BoxType { get; set; }

        /// <summary>
        /// Mqtt协议的clientId 就使用这个BoxNo, 之前用的TaskId
        /// </summary>
        public string BoxNo { get; set; }


        public BoxConnectionState ConnectionState { get; set; }


        [JsonProperty("cs")]
        public CommServer CommServer { get; set; }

        public string UserPassword { get; set; }

        public int CurrentSessionId { get; set; }

        public FBox() { }
    }

    /// <summary>
    /// Server endpoints for a box, keyed signalrUrl and apiBaseUrl in JSON.
    /// </summary>
    public class CommServer
    {

        [JsonProperty("signalrUrl")]
        public string SignalrUrl { get; set; }

        [JsonProperty("apiBaseUrl")]
        public string ApiBaseUrl { get; set; }
    }

    public class BoxStateLog
    {
        /// <summary>
        /// Timestamp is read and written through JavascriptEpochConverter rather than the default
        /// date format.
        /// </summary>
        [JsonProperty("t")]
        [JsonConverter(typeof(JavascriptEpochConverter))]
        public DateTime Timestamp { get; set; }

        [JsonProperty("n")]
        public string BoxNo { get; set; }

        [JsonProperty("i")]
        public long BoxId { get; set; }

        [JsonProperty("s")]
        public BoxEvent BoxEvent { get; set; }
    }
}
