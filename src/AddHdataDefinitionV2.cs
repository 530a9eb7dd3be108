/*
 * Builds request bodies, serialized with Newtonsoft.Json, for creating a history-data record. Each
 * record carries a name, recording period, digit counts, memo and a location. The location is
 * either a device alias, station number, data type, register and main address, sub-address and
 * sub-index, marked Noraml, or a single address tag name, marked UseAddressTag. The register is
 * given either by RegId with IoWidth or by RegName. One family of overloads also sets IsControl
 * and ControlOptions; the others leave both at their HdataDtoV2 defaults.
 */
using System;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// No constructor here takes a group, unit or privilege. Only the HdataDtoV2 fields listed in
    /// each constructor are written; the rest keep their defaults.
    /// </summary>
    public class AddHdataDefinitionV2 : HdataDtoV2
    {
        /// <summary>
        /// Sets nothing, so UseAddressType keeps the enum's zero value and AddressTagName stays
        /// null until Json.NET or the caller fills them.
        /// </summary>
        public AddHdataDefinitionV2()
            : base() { }

        /// <summary>
        /// Register-by-id form without control settings. The parameter fracDigits feeds
        /// FractionalDigits, and addr and subAddr map to MainAddress and SubAddress.
        /// </summary>
        public AddHdataDefinitionV2(string name, int recordingPeriod,
            int integralDigits, int fracDigits, string memo,
            string devAlias, int stationNo,
            DataType dataType, int regId, DataWidth ioWidth,
            int addr, int subAddr, int subIndex)
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IntegralDigits = integralDigits;
            FractionalDigits = fracDigits;
            Memo = memo;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            MainAddress = addr;
            SubAddress = subAddr;
            SubIndex = subIndex;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Register-by-name form. RegName replaces RegId and no IoWidth is taken, so IoWidth keeps
        /// its base default.
        /// </summary>
        public AddHdataDefinitionV2(string name, int recordingPeriod,
            int integralDigits, int fracDigits, string memo,
            string devAlias, int stationNo,
            DataType dataType, string regName,
            int addr, int subAddr, int subIndex)
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IntegralDigits = integralDigits;
            FractionalDigits = fracDigits;
            Memo = memo;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegName = regName;
            MainAddress = addr;
            SubAddress = subAddr;
            SubIndex = subIndex;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Adds isControl and options to the register-by-id form. The options object is stored as
        /// passed whether isControl is true or false.
        /// </summary>
        public AddHdataDefinitionV2(string name, int recordingPeriod,
            int integralDigits, int fracDigits, bool isControl, HDataControlOptionsV2 options,
            string memo,
            string devAlias, int stationNo,
            DataType dataType, int regId, DataWidth ioWidth,
            int addr, int subAddr, int subIndex)
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IntegralDigits = integralDigits;
            FractionalDigits = fracDigits;
            Memo = memo;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            MainAddress = addr;
            SubAddress = subAddr;
            SubIndex = subIndex;

            IsControl = isControl;
            ControlOptions = options;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Register-by-name counterpart of the control overload above. It again takes no IoWidth.
        /// </summary>
        public AddHdataDefinitionV2(string name, int recordingPeriod,
            int integralDigits, int fracDigits, bool isControl, HDataControlOptionsV2 options,
            string memo,
            string devAlias, int stationNo,
            DataType dataType, string regName,
            int addr, int subAddr, int subIndex)
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IntegralDigits = integralDigits;
            FractionalDigits = fracDigits;
            Memo = memo;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegName = regName;
            MainAddress = addr;
            SubAddress = subAddr;
            SubIndex = subIndex;

            IsControl = isControl;
            ControlOptions = options;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Tag-based form. No device, station, data type or address fields are set, so only the tag
        /// name locates the value; IsControl and ControlOptions keep their defaults.
        /// </summary>
        public AddHdataDefinitionV2(string name, int recordingPeriod,
            int integralDigits, int fracDigits, string memo,
            string addressTagName
            )
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IntegralDigits = integralDigits;
            FractionalDigits = fracDigits;
            Memo = memo;
            AddressTagName = addressTagName;

            UseAddressType = UseAddressType.UseAddressTag;
        }

        /// <summary>
        /// Tag-based form with control settings; otherwise it is identical to the overload above.
        /// </summary>
        public AddHdataDefinitionV2(string name, int recordingPeriod,
            int integralDigits, int fracDigits, bool isControl, HDataControlOptionsV2 options,
            string memo,
            string addressTagName
            )
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IntegralDigits = integralDigits;
            FractionalDigits = fracDigits;
            Memo = memo;
            AddressTagName = addressTagName;

            IsControl = isControl;
            ControlOptions = options;

            UseAddressType = UseAddressType.UseAddressTag;
        }


        /// <summary>
        /// Serialized as useAddrType. Every constructor with arguments sets it: the register forms
        /// to Noraml and the tag forms to UseAddressTag.
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        /// <summary>
        /// Sent as addrTagName. Only the two tag-based constructors set it; in the other forms it
        /// stays null.
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }
    }


}
