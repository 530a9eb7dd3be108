/*
 * Builds request bodies, serialized with Newtonsoft.Json, for creating a data-monitoring point. A
 * point's value is located in one of two ways: by device alias, station number, data type,
 * register and address fields, or by a named address tag. Each constructor that takes arguments
 * fills fields inherited from DMonDtoV2 and sets UseAddressType to match the way the point is
 * located: Noraml for register-based overloads and UseAddressTag for tag-based ones. The group is
 * given either by numeric id or by name, and the register either by id plus IO width or by name,
 * so callers pick the overload that matches the identifiers they hold. Fields that belong to the
 * other addressing mode are not written and keep their defaults.
 */
using System;
using System.Text;

using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Only UseAddressType and AddressTagName are declared here. Every other property the
    /// constructors write comes from DMonDtoV2.
    /// </summary>
    public class AddDataMonitorDefinitionV2 : DMonDtoV2
    {
        /// <summary>
        /// Sets no fields, so UseAddressType keeps the enum's zero value and AddressTagName stays
        /// null until Json.NET or the caller fills them. Json.NET uses a public parameterless
        /// constructor when one exists.
        /// </summary>
        public AddDataMonitorDefinitionV2()
            : base() { }

        /// <summary>
        /// Register-by-id overload. It identifies the group by GroupId and the register by RegId
        /// together with IoWidth, and leaves GroupName and RegName unwritten.
        /// </summary>
        public AddDataMonitorDefinitionV2(long groupId, string name, string devAlias, int stationNo,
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

            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;

            // Set so that the serialized useAddrType matches the device and register fields filled
            // above. AddressTagName is never written here and stays null.
            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Register-by-name overload. It takes GroupName and RegName instead of ids and has no IO
        /// width parameter, so IoWidth keeps whatever default the base class gives it.
        /// </summary>
        public AddDataMonitorDefinitionV2(string groupName, string name, string devAlias, int stationNo,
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

            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Tag-based overload with the group given by id. It sets no device alias, station, data
        /// type, register or address, so those keep their base defaults and the tag name alone
        /// stands for the location.
        /// </summary>
        public AddDataMonitorDefinitionV2(long groupId, string name, string addressTagName,
            int integralDigits, int fractionalDigits, string unit, PrivilegeType privilege, bool trafficSaving, float deadValue, BitStateLabel bitStateLabel, string memo,
            EncodeType encoding, StringByteOrder stringByteOrder, int charCount, bool bitIndexEnabled, int bitIndex, DmonValueTransform dmonValueTransform)
        {
            // UseAddressType and AddressTagName are plain auto-properties declared in this class,
            // so setting the mode first or last gives the same result.
            UseAddressType = UseAddressType.UseAddressTag;
            AddressTagName = addressTagName;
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

            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;
        }

        /// <summary>
        /// Same as the id-based tag overload except that the group is identified by GroupName,
        /// which leaves GroupId at its default.
        /// </summary>
        public AddDataMonitorDefinitionV2(string groupName, string name, string addressTagName,
           int integralDigits, int fractionalDigits, string unit, PrivilegeType privilege, bool trafficSaving, float deadValue, BitStateLabel bitStateLabel, string memo,
           EncodeType encoding, StringByteOrder stringByteOrder, int charCount, bool bitIndexEnabled, int bitIndex, DmonValueTransform dmonValueTransform)
        {
            UseAddressType = UseAddressType.UseAddressTag;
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

            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;
            ValueTransform = dmonValueTransform;

            AddressTagName = addressTagName;
        }

        /// <summary>
        /// Serialized under the short key useAddrType. Every constructor with arguments sets it to
        /// Noraml or UseAddressTag; only the parameterless one leaves it at the enum's zero value.
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        /// <summary>
        /// Sent as addrTagName. Only the two tag-based overloads fill it; the register-based ones
        /// leave it null.
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }
    }
}
