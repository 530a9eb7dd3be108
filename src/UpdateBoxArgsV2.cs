/*
 * Request body for updating a box: it names the box by boxNo and carries an alias and a group
 * name.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class UpdateBoxArgsV2
    {
        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }


        [JsonProperty("alias")]
        public string Alias { get; set; }


        [JsonProperty("groupName")]
        public string GroupName { get; set; }
    }
}
