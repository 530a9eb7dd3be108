/*
 * Builds request bodies, serialized with Newtonsoft.Json, for changing an existing data-monitoring
 * point. Each constructor with arguments takes the point's Id first, followed by the same
 * arguments in the same order as the matching AddDataMonitorDefinitionV2 overload. The location is
 * given either by device alias, station number, data type, register and address fields (Noraml) or
 * by an address tag name (UseAddressTag). The group is given either by GroupId or by GroupName.
 * Fields that belong to the unused choice are not written and keep their DMonDtoV2 defaults.
 */
using System;
using System.Text;

using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Declares Id, UseAddressType and AddressTagName itself; every other property written below is
    /// inherited from DMonDtoV2.
    /// </summary>
    public class UpdateDataMonitorDefinitionV2 : DMonDtoV2
    {
        /// <summary>
        /// Sets nothing, so Id stays 0, UseAddressType keeps the enum's zero value and
        /// AddressTagName stays null until Json.NET or the caller fills them.
        /// </summary>
        public UpdateDataMonitorDefinitionV2()
            : base() { }

        /// <summary>
        /// Group by id and register by RegId with IoWidth. The arguments id and groupId are both
        /// long and adjacent, so swapping them still compiles; the point's id must come first.
        /// </summary>
        public UpdateDataMonitorDefinitionV2(long id, long groupId, string name, string devAlias, int stationNo,
            DataType dataType, int regId, DataWidth ioWidth,
            int mainAddress, int subAddress, int subIndex,
            int integralDigits, int fractionalDigits, string unit, PrivilegeType privilege, bool trafficSaving, float deadValue, BitStateLabel bitStateLabel, string memo,
            EncodeType encoding, StringByteOrder stringByteOrder, int charCount, bool bitIndexEnabled, int bitIndex, DmonValueTransform dmonValueTransform)
        {
            GroupId = groupId;
            Name = name;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            IntegralDigits = integralDigits;
            FractionalDigits = fractionalDigits;
            Unit = unit;
            Privilege = privilege;
            TrafficSaving = trafficSaving;
            DeadValue = deadValue;
            BitStateLabel = bitStateLabel;
            Memo = memo;

            Encoding = encoding;
            StringByteOrder = stringByteOrder;
            CharCount = charCount;

            // Id is a plain auto-property of this class, so assigning it late rather than first
            // changes nothing.
            Id = id;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Group and register by name. There is no IoWidth parameter, so IoWidth keeps its base
        /// default and GroupId and RegId are left unwritten.
        /// </summary>
        public UpdateDataMonitorDefinitionV2(long id, string groupName, string name, string devAlias, int stationNo,
            DataType dataType, string regName,
            int mainAddress, int subAddress, int subIndex,
            int integralDigits, int fractionalDigits, string unit, PrivilegeType privilege, bool trafficSaving, float deadValue, BitStateLabel bitStateLabel, string memo,
            EncodeType encoding, StringByteOrder stringByteOrder, int charCount, bool bitIndexEnabled, int bitIndex, DmonValueTransform dmonValueTransform)
        {
            GroupName = groupName;
            Name = name;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            IntegralDigits = integralDigits;
            FractionalDigits = fractionalDigits;
            Unit = unit;
            Privilege = privilege;
            TrafficSaving = trafficSaving;
            DeadValue = deadValue;
            BitStateLabel = bitStateLabel;
            Memo = memo;

            Encoding = encoding;
            StringByteOrder = stringByteOrder;
            CharCount = charCount;

            Id = id;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Tag-based overload with the group given by id. Device alias, station, data type,
        /// register and address fields are left unwritten, so the tag name alone locates the value.
        /// </summary>
        public UpdateDataMonitorDefinitionV2(long id, long groupId, string name, string addressTagName,
            int integralDigits, int fractionalDigits, string unit, PrivilegeType privilege, bool trafficSaving, float deadValue, BitStateLabel bitStateLabel, string memo,
            EncodeType encoding, StringByteOrder stringByteOrder, int charCount, bool bitIndexEnabled, int bitIndex, DmonValueTransform dmonValueTransform)
        {
            GroupId = groupId;
            Name = name;
            IntegralDigits = integralDigits;
            FractionalDigits = fractionalDigits;
            Unit = unit;
            Privilege = privilege;
            TrafficSaving = trafficSaving;
            DeadValue = deadValue;
            BitStateLabel = bitStateLabel;
            Memo = memo;

            Encoding = encoding;
            StringByteOrder = stringByteOrder;
            CharCount = charCount;


            Id = id;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;

            // The mode and the tag name are set last. Both are auto-properties declared here, so
            // the order of these assignments has no effect.
            UseAddressType = UseAddressType.UseAddressTag;
            AddressTagName = addressTagName;
        }

        /// <summary>
        /// Tag-based overload with the group given by name; GroupId keeps its default.
        /// </summary>
        public UpdateDataMonitorDefinitionV2(long id, string groupName, string name, string addressTagName,
           int integralDigits, int fractionalDigits, string unit, PrivilegeType privilege, bool trafficSaving, float deadValue, BitStateLabel bitStateLabel, string memo,
           EncodeType encoding, StringByteOrder stringByteOrder, int charCount, bool bitIndexEnabled, int bitIndex, DmonValueTransform dmonValueTransform)
        {
            GroupName = groupName;
            Name = name;
            IntegralDigits = integralDigits;
            FractionalDigits = fractionalDigits;
            Unit = unit;
            Privilege = privilege;
            TrafficSaving = trafficSaving;
            DeadValue = deadValue;
            BitStateLabel = bitStateLabel;
            Memo = memo;

            Encoding = encoding;
            StringByteOrder = stringByteOrder;
            CharCount = charCount;


            Id = id;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;

            UseAddressType = UseAddressType.UseAddressTag;
            AddressTagName = addressTagName;
        }

        /// <summary>
        /// The point being updated. It has no JsonProperty attribute, so it is serialized under its
        /// property name unless serializer settings rename it.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Sent as useAddrType. The register-based overloads set it to Noraml and the tag-based
        /// ones set it to UseAddressTag.
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        /// <summary>
        /// Sent as addrTagName. It stays null unless a tag-based overload sets it.
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }
    }
}
