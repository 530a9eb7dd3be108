/*
 * Pairs a box number with a device id, serialized as boxNo and deviceId.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class GetDeviceTagArgs
  {
    public GetDeviceTagArgs()
    {

    }
    public GetDeviceTagArgs(string no, int deviceId)
    {
      // The parameter no is stored as the box number.
      BoxNo = no;
      DeviceId = deviceId;
    }

    [JsonProperty("boxNo")]
    public string BoxNo { get; set; }
    [JsonProperty("deviceId")]
    public int DeviceId { get; set; }
  }
}
