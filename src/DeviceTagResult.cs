/*
 * Carries one device tag: uid, name, index, device id and device name, register id, width and
 * name, status and station number. The full constructor assigns every one of these ten properties
 * from its arguments. The parameterless constructor lets Json.NET fill them from the JSON names
 * instead.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class DeviceTagResult
  {
    public DeviceTagResult()
    {

    }
    public DeviceTagResult(long uid, string name, int index, int deviceId, string deviceName, int regId, DataWidth registerWidth, string regName, DeviceTagStatus status, int stationNo)
    {
      Uid = uid;
      Name = name;
      Index = index;
      DeviceId = deviceId;
      DeviceName = deviceName;
      RegId = regId;
      RegisterWidth = registerWidth;
      RegName = regName;
      Status = status;
      StationNo = stationNo;
    }

    [JsonProperty("uid")]
    public long Uid { get; set; }
    [JsonProperty("name")]
    public string Name { get; set; }
    [JsonProperty("index")]
    public int Index { get; set; }
    [JsonProperty("deviceId")]
    public int DeviceId { get; set; }
    [JsonProperty("deviceName")]
    public string DeviceName { get; set; }
    [JsonProperty("regId")]
    public int RegId { get; set; }
    /// <summary>
    /// Serialized as ioWidth, the same JSON name that AddDeviceTagDto, UpdateDeviceTagDto and
    /// DeviceTagMapper use for width.
    /// </summary>
    [JsonProperty("ioWidth")]
    public DataWidth RegisterWidth { get; set; }
    [JsonProperty("regName")]
    public string RegName { get; set; }
    [JsonProperty("status")]
    public DeviceTagStatus Status { get; set; }
    [JsonProperty("stationNo")]
    public int StationNo { get; set; }
  }
}
