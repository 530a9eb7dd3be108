/*
 * Every Word point is a UInt16 at D 100 on plc1 station 1, differing only in group, name and
 * privilege. Every Alarm watches Int16 D 200 on plc1 for values above 50 and uses its name plus
 * '!' as message.
 */
using FBoxClientDriver.Contract;

namespace FBoxClientDriver.Tests
{
    /// <summary>Point and alarm definitions the tests add.</summary>
    public static class Points
    {
        public static AddDataMonitorDefinitionV2 Word(long groupId, string name, PrivilegeType privilege = PrivilegeType.ReadWrite)
        {
            return new AddDataMonitorDefinitionV2
            {
                GroupId = groupId, Name = name, DevAlias = "plc1", StationNo = 1, DataType = DataType.UInt16, RegName = "D", MainAddress = 100,
                Privilege = privilege, UseAddressType = UseAddressType.Noraml,
            };
        }

        public static AddAlarmDefinitionV2 Alarm(string name, string groupName = null)
        {
            return new AddAlarmDefinitionV2(name, "plc1", 1, DataType.Int16, 0, DataWidth.Word, "D", 200, 0, 0, groupName,
                AlarmConditionType.Gt, 50m, AlarmConditionCombineMethod.None, name + "!", "memo");
        }
    }
}
