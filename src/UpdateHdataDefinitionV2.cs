/*
 * Builds an update request for a history data definition, identified by Id. Four constructors
 * address the source directly (device alias, station, data type, then either a register id with
 * I/O width or a register name, plus main, sub and bit addresses) and set UseAddressType to
 * Noraml. Two constructors refer to a named address tag and set UseAddressType to UseAddressTag.
 * Each group has a variant that also takes isControl and the control options. Fields a constructor
 * does not take keep their defaults.
 */
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class UpdateHdataDefinitionV2 : HdataDtoV2
    {
        /// <summary>
        /// Leaves every field at its default, including Id 0 and UseAddressType at the enum's
        /// default value.
        /// </summary>
        public UpdateHdataDefinitionV2() { }

        /// <summary>
        /// Addresses the register by id and I/O width; RegName, IsControl and ControlOptions keep
        /// their defaults. Every constructor takes integralDigits before fracDigits, so in (5, "t",
        /// 10, 3, 2, ...) IntegralDigits becomes 3 and FractionalDigits 2; swapping the two
        /// arguments silently swaps the digit counts.
        /// </summary>
        public UpdateHdataDefinitionV2(long id, string name, int recordingPeriod, int integralDigits, int fracDigits, string memo, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, int addr, int subAddr, int subIndex)
        {
            this.Id = id;
            this.Name = name;
            this.RecordingPeriod = recordingPeriod;
            this.IntegralDigits = integralDigits;
            this.FractionalDigits = fracDigits;
            this.Memo = memo;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.MainAddress = addr;
            this.SubAddress = subAddr;
            this.SubIndex = subIndex;
            // Set last, once the address fields are filled, marking this as a direct register
            // address and not a tag.
            this.UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Same as the first constructor, but names the register by regName; RegId and IoWidth stay
        /// at their defaults.
        /// </summary>
        public UpdateHdataDefinitionV2(long id, string name, int recordingPeriod, int integralDigits, int fracDigits, string memo, string devAlias, int stationNo, DataType dataType, string regName, int addr, int subAddr, int subIndex)
        {
            this.Id = id;
            this.Name = name;
            this.RecordingPeriod = recordingPeriod;
            this.IntegralDigits = integralDigits;
            this.FractionalDigits = fracDigits;
            this.Memo = memo;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegName = regName;
            this.MainAddress = addr;
            this.SubAddress = subAddr;
            this.SubIndex = subIndex;
            this.UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// The first constructor plus isControl and the control options, stored in IsControl and
        /// ControlOptions.
        /// </summary>
        public UpdateHdataDefinitionV2(long id, string name, int recordingPeriod, int integralDigits, int fracDigits, bool isControl, HDataControlOptionsV2 options, string memo, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, int addr, int subAddr, int subIndex)
        {
            this.Id = id;
            this.Name = name;
            this.RecordingPeriod = recordingPeriod;
            this.IntegralDigits = integralDigits;
            this.FractionalDigits = fracDigits;
            this.Memo = memo;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.MainAddress = addr;
            this.SubAddress = subAddr;
            this.SubIndex = subIndex;
            this.IsControl = isControl;
            this.ControlOptions = options;
            this.UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// The register-name form that also takes isControl and the control options.
        /// </summary>
        public UpdateHdataDefinitionV2(long id, string name, int recordingPeriod, int integralDigits, int fracDigits, bool isControl, HDataControlOptionsV2 options, string memo, string devAlias, int stationNo, DataType dataType, string regName, int addr, int subAddr, int subIndex)
        {
            this.Id = id;
            this.Name = name;
            this.RecordingPeriod = recordingPeriod;
            this.IntegralDigits = integralDigits;
            this.FractionalDigits = fracDigits;
            this.Memo = memo;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegName = regName;
            this.MainAddress = addr;
            this.SubAddress = subAddr;
            this.SubIndex = subIndex;
            this.IsControl = isControl;
            this.ControlOptions = options;
            this.UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Address-tag form: no device alias, station, data type or register fields are set, only
        /// AddressTagName, and UseAddressType becomes UseAddressTag.
        /// </summary>
        public UpdateHdataDefinitionV2(long id, string name, int recordingPeriod, int integralDigits, int fracDigits, string memo, string addressTagName)
        {
            this.Id = id;
            this.Name = name;
            this.RecordingPeriod = recordingPeriod;
            this.IntegralDigits = integralDigits;
            this.FractionalDigits = fracDigits;
            this.Memo = memo;
            this.AddressTagName = addressTagName;
            this.UseAddressType = UseAddressType.UseAddressTag;
        }

        /// <summary>
        /// The address-tag form that also takes isControl and the control options.
        /// </summary>
        public UpdateHdataDefinitionV2(long id, string name, int recordingPeriod, int integralDigits, int fracDigits, bool isControl, HDataControlOptionsV2 options, string memo, string addressTagName)
        {
            this.Id = id;
            this.Name = name;
            this.RecordingPeriod = recordingPeriod;
            this.IntegralDigits = integralDigits;
            this.FractionalDigits = fracDigits;
            this.Memo = memo;
            this.IsControl = isControl;
            this.ControlOptions = options;
            this.AddressTagName = addressTagName;
            this.UseAddressType = UseAddressType.UseAddressTag;
        }

        /// <summary>
        /// The definition being updated; every constructor except the parameterless one sets it.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 使用的地址类型
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        /// <summary>
        /// 地址组标记名称
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }
    }
}
