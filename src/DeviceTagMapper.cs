/*
 * Identifies a device tag by index, device id, register id, I/O width, station number and name.
 * DMonDtoV2 serializes it as deviceTag and AddressTagDto as deviceTagMapper.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class DeviceTagMapper
    {
        [JsonProperty("index")]
        public int Index { get; set; }
        [JsonProperty("deviceId")]
        public int DeviceId { get; set; }
        [JsonProperty("regId")]
        public int RegId { get; set; }
        [JsonProperty("ioWidth")]
        public DataWidth IoWidth { get; set; }
        [JsonProperty("stationNo")]
        public int StationNo { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
