/*
 * Request shapes for editing address tags: UpdateAddressTagArgs carries a box number and a list of
 * UpdateAddressTagDto, each of which is an AddAddressTagDto plus the Uid of the tag to change.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class UpdateAddressTagArgs
    {
        public UpdateAddressTagArgs()
        { }

        public UpdateAddressTagArgs(string no, IList<UpdateAddressTagDto> updateAddressTags)
        {
            BoxNo = no;
            UpdateAddressTags = updateAddressTags;
        }

        public string BoxNo { get; set; }

        public IList<UpdateAddressTagDto> UpdateAddressTags { get; set; }
    }

    public class UpdateAddressTagDto: AddAddressTagDto
    {
        public UpdateAddressTagDto()
        { }

        /// <summary>
        /// Assigns the inherited fields directly instead of chaining to the base constructor, so
        /// the result matches AddAddressTagDto's full constructor with Uid added.
        /// </summary>
        public UpdateAddressTagDto(long uid, string name, string plcAlias, int stationNo, AddressTagDataType addressTagDataType, string regName, int mainAddress, int subAddress, int subIndex, string deviceTagName)
        {
            Uid = uid;
            Name = name;
            PlcAlias = plcAlias;
            StationNo = stationNo;
            AddressTagDataType = addressTagDataType;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            DeviceTagName = deviceTagName;
        }

        /// <summary>
        /// Uid has no JsonProperty attribute, unlike the inherited fields, so its wire name comes
        /// from the serializer settings.
        /// </summary>
        public long Uid { get; set; }
    }
}
