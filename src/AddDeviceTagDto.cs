/*
 * Describes one device tag to create: device id, name, register id, register width and station
 * number. RegisterWidth is serialized as ioWidth.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class AddDeviceTagDto
  {
    /// <summary>
    /// Parameterless constructor used by Json.NET and object initializers; every property starts at
    /// its default.
    /// </summary>
    public AddDeviceTagDto()
    {

    }
    public AddDeviceTagDto(int deviceId, string name, int regId, DataWidth registerWidth, int stationNo)
    {
      DeviceId = deviceId;
      Name = name;
      RegId = regId;
      RegisterWidth = registerWidth;
      StationNo = stationNo;
    }

    [JsonProperty("deviceId")]
    public int DeviceId { get; set; }
    [JsonProperty("name")]
    public string Name { get; set; }
    [JsonProperty("regId")]
    public int RegId { get; set; }
    [JsonProperty("ioWidth")]
    public DataWidth RegisterWidth { get; set; }
    [JsonProperty("stationNo")]
    public int StationNo { get; set; }
  }
}
