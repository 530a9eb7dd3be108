/*
 * Request body for deleting address tags from one box, listing their long Uids and sent under the
 * JSON names "boxNo" and "uids".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class RemoveAddressTagArgs
    {
        public RemoveAddressTagArgs()
        { }
        public RemoveAddressTagArgs(string no, IList<long> uids)
        {
            BoxNo = no;
            Uids = uids;
        }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("uids")]
        public IList<long> Uids { get; set; }
    }
}
