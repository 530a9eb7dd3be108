/*
 * Builds request bodies, serialized with Newtonsoft.Json, for changing an existing alarm
 * definition. Every constructor that takes arguments requires the alarm's Id and writes fields
 * inherited from AlarmDefinitionDtoV2. The sixteen such overloads cover every combination of four
 * choices: locate the value by device and register fields or by address tag, pass a new Name or
 * not, give one condition or two, and pass a bit index or not. Each overload sets UseAddressType
 * to Noraml or UseAddressTag to match the first choice. A field whose argument an overload does
 * not take is left at its default, so the overload chosen decides which fields go out unset.
 */
using System;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Adds Id, UseAddressType and AddressTagName to the alarm fields inherited from
    /// AlarmDefinitionDtoV2.
    /// </summary>
    public class UpdateAlarmDefinitionV2 : AlarmDefinitionDtoV2
    {
        /// <summary>
        /// Sets nothing, so Id is 0, UseAddressType holds the enum's zero value and AddressTagName
        /// is null until Json.NET or the caller fills them.
        /// </summary>
        public UpdateAlarmDefinitionV2()
            : base() { }

        /// <summary>
        /// Register-based, named, single-condition overload without a bit index. It writes RegId,
        /// IoWidth and RegName together, so both ways of naming the register are sent at once.
        /// Condition2 and Operand2 stay at their defaults.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.Name = name;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            // Stored even though only one condition is given. The value comes from the caller; it
            // is not derived from how many conditions were passed.
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            // Assigned last and unconditionally, so it reads Noraml for this overload.
            // AddressTagName is never written here.
            UseAddressType = UseAddressType.Noraml;
        }
        /// <summary>
        /// Same as the previous overload, plus bitIndexEnabled and bitIndex, which fill
        /// BitIndexEnabled and BitIndex. The two bit arguments come after alarmMessage and before
        /// memo, as in every bit-index overload in this class.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            this.Id = id;
            this.Name = name;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;
            // Both values are stored as passed, with no range check on BitIndex, even when
            // bitIndexEnabled is false.
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Nameless counterpart of the bit-index overload above. Name is not written and keeps its
        /// base default. The missing name moves every later argument one place forward, so the
        /// argument count selects this overload rather than the named one.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            this.Id = id;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;
            this.Memo = memo;

            UseAddressType = UseAddressType.Noraml;
        }
        /// <summary>
        /// Nameless, single-condition, register-based form without a bit index. It leaves Name,
        /// Condition2, Operand2, BitIndexEnabled and BitIndex at their defaults.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// 范围报警
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            // Range form with a name and a bit index. Both condition–operand pairs are set, and
            // ConditionCombineMethod states how the two conditions combine. The parameters list
            // condition1 and condition2 before operand1 and operand2, so callers pass the two
            // conditions first, then the two operands.
            this.Id = id;
            this.Name = name;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;
            this.Memo = memo;

            UseAddressType = UseAddressType.Noraml;
        }
        /// <summary>
        /// Range form with a name but no bit index, so BitIndexEnabled and BitIndex keep their base
        /// defaults.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.Name = name;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Nameless range form with a bit index. Name keeps its default, while both conditions and
        /// both operands are written.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            this.Id = id;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;
            this.Memo = memo;

            UseAddressType = UseAddressType.Noraml;
        }
        /// <summary>
        /// Nameless range form without a bit index. It is the smallest register-based range
        /// overload.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth,
            string regName, int mainAddress, int subAddress, int subIndex, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.DevAlias = devAlias;
            this.StationNo = stationNo;
            this.DataType = dataType;
            this.RegId = regId;
            this.IoWidth = ioWidth;
            this.RegName = regName;
            this.MainAddress = mainAddress;
            this.SubAddress = subAddress;
            this.SubIndex = subIndex;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Serialized as useAddrType. Every constructor with arguments assigns it as its last step:
        /// the eight register-based overloads use Noraml and the eight tag-based ones use
        /// UseAddressTag.
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }
        /// <summary>
        /// Sent as addrTagName. Only the tag-based overloads below write it; the register-based
        /// ones leave it null.
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }


        /// <summary>
        /// Identifies which alarm definition is updated. It has no JsonProperty attribute, so
        /// Json.NET serializes it under its own property name unless serializer settings rename it.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Tag-based, named, single-condition overload without a bit index. It writes none of
        /// DevAlias, StationNo, DataType, RegId, IoWidth, RegName or the address fields, so the tag
        /// alone stands for the location.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string addressTagName, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.Name = name;
            this.AddressTagName = addressTagName;
            // Alarms take the group only by name; no overload in this class accepts a group id.
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            UseAddressType = UseAddressType.UseAddressTag;
        }
        /// <summary>
        /// Adds bitIndexEnabled and bitIndex to the tag-based single-condition form, in the same
        /// position as in the register-based overloads.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string addressTagName, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            this.Id = id;
            this.Name = name;
            this.AddressTagName = addressTagName;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;

            UseAddressType = UseAddressType.UseAddressTag;
        }
        /// <summary>
        /// Nameless tag-based single-condition form with a bit index. It has one fewer leading
        /// string than the named form, and the AlarmConditionType that follows groupName is what
        /// makes a call bind here. The two leading strings are addressTagName and then groupName,
        /// so their order matters.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string addressTagName, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            this.Id = id;
            this.AddressTagName = addressTagName;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;
            this.Memo = memo;

            UseAddressType = UseAddressType.UseAddressTag;
        }
        /// <summary>
        /// Nameless tag-based single-condition form without a bit index. It is the smallest
        /// tag-based overload and leaves Name, Condition2, Operand2, BitIndexEnabled and BitIndex
        /// at their defaults.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string addressTagName, string groupName,
            AlarmConditionType condition1, decimal operand1,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.AddressTagName = addressTagName;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Operand1 = operand1;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            UseAddressType = UseAddressType.UseAddressTag;
        }
        /// <summary>
        /// Tag-based range form with a name and a bit index. The argument order matches the
        /// register-based range overloads, with the location arguments replaced by addressTagName
        /// and groupName moved to follow it.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string addressTagName, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            this.Id = id;
            this.Name = name;
            this.AddressTagName = addressTagName;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;
            this.Memo = memo;

            UseAddressType = UseAddressType.UseAddressTag;
        }
        /// <summary>
        /// Tag-based range form with a name and no bit index. BitIndexEnabled and BitIndex keep
        /// their defaults.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string name, string addressTagName, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.Name = name;
            this.AddressTagName = addressTagName;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            UseAddressType = UseAddressType.UseAddressTag;
        }
        /// <summary>
        /// Nameless tag-based range form with a bit index. Name keeps its default.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string addressTagName, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            bool bitIndexEnabled, int bitIndex,
            string memo)
        {
            this.Id = id;
            this.AddressTagName = addressTagName;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.BitIndexEnabled = bitIndexEnabled;
            this.BitIndex = bitIndex;
            this.Memo = memo;

            UseAddressType = UseAddressType.UseAddressTag;
        }
        /// <summary>
        /// Nameless tag-based range form without a bit index. Name, BitIndexEnabled and BitIndex
        /// keep their defaults while both conditions and both operands are set.
        /// </summary>
        public UpdateAlarmDefinitionV2(long id,
            string addressTagName, string groupName,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage,
            string memo)
        {
            this.Id = id;
            this.AddressTagName = addressTagName;
            this.GroupName = groupName;
            this.Condition1 = condition1;
            this.Condition2 = condition2;
            this.Operand1 = operand1;
            this.Operand2 = operand2;
            this.ConditionCombineMethod = conditionCombineMethod;
            this.AlarmMessage = alarmMessage;
            this.Memo = memo;

            UseAddressType = UseAddressType.UseAddressTag;
        }
    }
}
