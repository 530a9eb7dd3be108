/*
 * Carries only a box number, serialized as boxNo; the constructor's no parameter fills it.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class SyncDeviceTagArgs
  {
    public SyncDeviceTagArgs()
    {

    }

    public SyncDeviceTagArgs(string no)
    {
      BoxNo = no;
    }

    [JsonProperty("boxNo")]
    public string BoxNo { get; set; }
  }
}
