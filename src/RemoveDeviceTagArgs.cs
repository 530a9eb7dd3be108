/*
 * Pairs a box number with the uids of device tags to remove. The uid list goes out under
 * removeDeviceTagDtos even though it holds plain numbers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class RemoveDeviceTagArgs
  {
    public RemoveDeviceTagArgs()
    {

    }
    public RemoveDeviceTagArgs(string no, IList<long> uids)
    {
      BoxNo = no;
      Uids = uids;
    }

    [JsonProperty("boxNo")]
    public string BoxNo { get; set; }
    [JsonProperty("removeDeviceTagDtos")]
    public IList<long> Uids { get; set; }
  }
}
