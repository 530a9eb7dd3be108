/*
 * Builds the request body for adding an alarm definition, serialized with Json.NET, on top of the
 * fields it inherits from AlarmDefinitionDtoV2. The constructors form two families. The
 * address-tag family stores AddressTagName and sets UseAddressType to UseAddressTag. The
 * direct-address family stores the device alias, station, data type, register and address parts
 * and sets UseAddressType to Noraml. Within a family, overloads differ only in whether they take a
 * name, a second condition with its operand, a group id or bit index settings; anything an
 * overload does not take keeps whatever value the object already holds, and since no constructor
 * fills both families' fields, callers pick the overload that matches the addressing mode.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 告警添加数据源Dto
    /// </summary>
    public class AddAlarmDefinitionV2 : AlarmDefinitionDtoV2
    {
        /// <summary>
        /// Parameterless constructor for Json.NET and object initializers. It assigns nothing, so
        /// UseAddressType stays at its enum default and AddressTagName stays null unless the JSON
        /// carries useAddrType and addrTagName or the caller sets them.
        /// </summary>
        public AddAlarmDefinitionV2()
        {
        }

        #region PlcTag增加-增加地址 插件使用
        /// <summary>
        /// 单条件
        /// </summary>
        public AddAlarmDefinitionV2(string name, string addressTagName, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Single-condition address-tag overload with a name. Condition2, Operand2, GroupId,
            // BitIndexEnabled and BitIndex are not assigned here, so they keep whatever the base
            // class leaves in them.
            Name = name;
            AddressTagName = addressTagName;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            // Each address-tag overload ends with this assignment, which pairs the stored
            // AddressTagName with the UseAddressTag mode. A new overload that left it out would
            // serialize useAddrType at the enum's default instead.
            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }

        /// <summary>
        /// 单条件（位告警）
        /// </summary>
        public AddAlarmDefinitionV2(string name, string addressTagName, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Bit-alarm variant of the overload above: it sets the same fields plus
            // BitIndexEnabled and BitIndex, with Condition2 and Operand2 again left unassigned.
            Name = name;
            AddressTagName = addressTagName;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            // BitIndex is stored as given whether or not BitIndexEnabled is true, and nothing here
            // checks its range, so the caller must pass a valid bit position.
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }

        public AddAlarmDefinitionV2(string addressTagName, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Same as the previous overload but without a name. Name is never assigned, so it
            // keeps the base class's value.
            AddressTagName = addressTagName;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }

        public AddAlarmDefinitionV2(string addressTagName, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Smallest address-tag overload: one condition, with no name, no group id and no bit
            // index settings.
            AddressTagName = addressTagName;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }

        /// <summary>
        /// 双条件
        /// </summary>
        public AddAlarmDefinitionV2(string name, string addressTagName, long groupId, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Double-condition address-tag overload with a name, bit index settings and a group
            // id. Only this overload and its nameless twin further down set GroupId; every other
            // constructor sets GroupName only.
            Name = name;
            AddressTagName = addressTagName;
            GroupId = groupId;
            GroupName = groupName;
            // The parameters list both conditions first and then both operands, rather than
            // condition and operand pairs. Because both operands are decimal, swapping them at a
            // call site still compiles, so passing 90 then 10 instead of 10 then 90 silently
            // stores 90 in Operand1.
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }

        /// <summary>
        /// 双条件
        /// </summary>
        public AddAlarmDefinitionV2(string name, string addressTagName, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Double-condition overload with a name but without a group id or bit index settings.
            Name = name;
            AddressTagName = addressTagName;
            GroupName = groupName;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }

        public AddAlarmDefinitionV2(string addressTagName, long groupId, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Nameless twin of the group-id double-condition overload, and the other constructor
            // that sets GroupId.
            AddressTagName = addressTagName;
            GroupId = groupId;
            GroupName = groupName;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }

        public AddAlarmDefinitionV2(string addressTagName, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Nameless double-condition address-tag overload without a group id or bit index
            // settings.
            AddressTagName = addressTagName;
            GroupName = groupName;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            UseAddressType = UseAddressType.UseAddressTag;

            #endregion
        }
        #endregion

        #region Dir版增加
        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Direct-address overload. Instead of an address tag, the address is given by device
            // alias, station number, data type, register id, I/O width, register name, main
            // address, sub address and sub index. AddressTagName is never assigned in this family,
            // so it stays null, and no overload in this family takes a group id.
            Name = name;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            // Each direct-address overload ends with Noraml, the UseAddressType value paired with
            // the direct fields set above. Leaving it out would serialize useAddrType at the
            // enum's default.
            UseAddressType = UseAddressType.Noraml;

            #endregion
        }

        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Single-condition direct-address overload with a name and bit index settings.
            Name = name;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.Noraml;

            #endregion
        }

        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Nameless version of the direct-address bit-index overload above.
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.Noraml;

            #endregion
        }

        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Nameless single-condition direct-address overload without bit index settings.
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            UseAddressType = UseAddressType.Noraml;

            #endregion
        }

        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Double-condition direct-address overload with a name and bit index settings. It
            // keeps the conditions-then-operands parameter order of the address-tag
            // double-condition overloads, so swapping operand1 and operand2 compiles here too.
            Name = name;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.Noraml;

            #endregion
        }

        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string name, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Double-condition direct-address overload with a name and no bit index settings.
            Name = name;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            UseAddressType = UseAddressType.Noraml;

            #endregion
        }

        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, bool bitIndexEnabled, int bitIndex, string memo)
        {
            // Nameless double-condition direct-address overload with bit index settings.
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;
            BitIndexEnabled = bitIndexEnabled;
            BitIndex = bitIndex;

            #region 新版增加

            UseAddressType = UseAddressType.Noraml;

            #endregion
        }

        /// <summary>
        /// Dir版增加
        /// </summary>
        public AddAlarmDefinitionV2(string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, string regName, int mainAddress, int subAddress, int subIndex, string groupName, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, string memo)
        {
            // Smallest double-condition direct-address overload: no name and no bit index
            // settings.
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            GroupName = groupName;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            Memo = memo;

            #region 新版增加

            UseAddressType = UseAddressType.Noraml;

            #endregion
        }
        #endregion

        #region 新版增加

        /// <summary>
        /// 使用地址类型
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        /// <summary>
        /// (开启地址告警时）已创建的地址标签
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }
        #endregion
    }
}
