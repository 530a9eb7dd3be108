/*
 * Box registration entry with an alias, an ownership flag and the box; BoxId maps to the JSON key
 * boxUid.
 */
using Newtonsoft.Json;


namespace FBoxClientDriver.Contract.Entity
{
    public class BoxRegistrationDto
    {
        /// <summary>
        /// Box starts as a new BoxDto, which itself creates a CommServer.
        /// </summary>
        public BoxRegistrationDto()
        {
            this.Box = new BoxDto();
        }

        public long Id { get; set; }
        public string Alias { get; set; }

        /// <summary>
        /// BoxUid
        /// </summary>

        [JsonProperty("boxUid")]
        public long BoxId { get; set; }
        [JsonProperty("owned")]
        public bool Owned { get; set; }
        public BoxDto Box { get; set; }
    }
}
