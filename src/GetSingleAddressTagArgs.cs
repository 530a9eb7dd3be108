/*
 * Query arguments that look up a single address tag by name within one box, sent as "boxNo" and
 * "name".
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class GetSingleAddressTagArgs
    {
        public GetSingleAddressTagArgs()
        { }

        public GetSingleAddressTagArgs(string no, string name)
        {
            BoxNo = no;
            Name = name;
        }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
