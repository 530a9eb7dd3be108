/*
 * Pairs a box number with a list of device tags to add, serialized by Json.NET as boxNo and
 * deviceTags.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
  public class AddDeviceTagArgs
  {
    public AddDeviceTagArgs()
    {

    }

    public AddDeviceTagArgs(string boxNo, IList<AddDeviceTagDto> addDeviceTagDtos)
    {
      // The list is stored by reference, so later changes by the caller show up in the request.
      AddDeviceTagDtos = addDeviceTagDtos;
      BoxNo = boxNo;
    }

    [JsonProperty("deviceTags")]
    public IList<AddDeviceTagDto> AddDeviceTagDtos { get; set; }
    [JsonProperty("boxNo")]
    public string BoxNo { get; set; }
  }
}
