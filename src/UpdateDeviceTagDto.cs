/*
 * Describes one device tag update: the uid of the existing tag plus its device id, name, register
 * id, width and station number.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class UpdateDeviceTagDto
  {
    public UpdateDeviceTagDto()
    {

    }
    public UpdateDeviceTagDto(long uid, int deviceId, string name, int regId, DataWidth registerWidth, int stationNo)
    {
      Uid = uid;
      DeviceId = deviceId;
      Name = name;
      RegId = regId;
      RegisterWidth = registerWidth;
      StationNo = stationNo;
    }

    /// <summary>
    /// Has no JsonProperty attribute, so unlike the other properties it goes out as Uid under
    /// Json.NET's default naming.
    /// </summary>
    public long Uid { get; set; }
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
