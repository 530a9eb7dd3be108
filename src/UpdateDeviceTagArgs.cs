/*
 * Pairs a box number with device tags to update, serialized as boxNo and deviceTagDtos. The list
 * is kept by reference.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class UpdateDeviceTagArgs
  {
    public UpdateDeviceTagArgs()
    {

    }

    public UpdateDeviceTagArgs(string no, IList<UpdateDeviceTagDto> updateDeviceTagDtos)
    {
      BoxNo = no;
      UpdateDeviceTagDtos = updateDeviceTagDtos;
    }

    [JsonProperty("boxNo")]
    public string BoxNo { get; set; }
    [JsonProperty("deviceTagDtos")]
    public IList<UpdateDeviceTagDto> UpdateDeviceTagDtos { get; set; }
  }
}
