/*
 * Request body naming a box by number and a target user name; with no parameterless constructor,
 * Newtonsoft builds it through this two-argument one.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class ChangeBoxOwnerArgsV2
    {
        public ChangeBoxOwnerArgsV2(string boxNo, string targetUserName)
        {
            BoxNo = boxNo;
            TargetUserName = targetUserName;
        }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("targetUserName")]
        public string TargetUserName { get; set; }
    }
}
