/*
 * Collects everything needed to define a data monitor point: the box, the target group, register
 * addressing (server, port, station, device, register, width, main and sub address, sub index),
 * value type, access privilege, display digits, dead zone, traffic saving and unit. The two
 * constructors differ only in which optional settings the caller supplies. The shorter one fixes
 * dead zone at zero, turns traffic saving off and leaves Desc null.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class AddDataMonitorDefinitionArgs
    {
        public AddDataMonitorDefinitionArgs()
        {
        }

        /// <summary>
        /// Short form: the caller cannot pass a description, dead zone or traffic saving, so those
        /// take the fixed values set below.
        /// </summary>
        public AddDataMonitorDefinitionArgs(string boxNo, Int64 dMonGroupUid, string name, int serviceId, int portNo, int stationNo, int deviceId, int regId, DataWidth regWidth, int mainAddress, int subAddress, int subIndex, DataType dataType, PrivilegeType privilegeType, int intDigits, int fracDigits, string unit)
        {
            BoxNo = boxNo;
            DMonGroupUid = dMonGroupUid;
            Name = name;
            ServiceId = serviceId;
            PortNo = portNo;
            StationNo = stationNo;
            DeviceId = deviceId;
            RegId = regId;
            RegWidth = regWidth;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            DataType = dataType;
            PrivilegeType = privilegeType;
            IntDigits = intDigits;
            FracDigits = fracDigits;
            // Zero dead zone and disabled traffic saving are assigned explicitly; they equal what
            // a default-constructed instance already holds.
            DeadZone = System.Decimal.Zero;
            TrafficSaving = false;
            Unit = unit;
        }

        /// <summary>
        /// Full form: the parameter order matches the short form up to privilegeType. Then desc is
        /// inserted before the digit counts, and trafficSaving and deadZone come before unit.
        /// Positional calls cannot be moved between the two overloads without reordering arguments.
        /// </summary>
        public AddDataMonitorDefinitionArgs(string boxNo, Int64 dMonGroupUid, string name, int serviceId, int portNo, int stationNo, int deviceId, int regId, DataWidth regWidth, int mainAddress, int subAddress, int subIndex, DataType dataType, PrivilegeType privilegeType, string desc, int intDigits, int fracDigits, bool trafficSaving, decimal deadZone, string unit)
        {
            BoxNo = boxNo;
            DMonGroupUid = dMonGroupUid;
            Name = name;
            ServiceId = serviceId;
            PortNo = portNo;
            StationNo = stationNo;
            DeviceId = deviceId;
            RegId = regId;
            RegWidth = regWidth;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            DataType = dataType;
            PrivilegeType = privilegeType;
            Desc = desc;
            IntDigits = intDigits;
            FracDigits = fracDigits;
            TrafficSaving = trafficSaving;
            DeadZone = deadZone;
            Unit = unit;
        }

        public string BoxNo { get; set; }

        public Int64 DMonGroupUid { get; set; }

        public string Name { get; set; }

        public Int32 ServiceId { get; set; }

        public Int32 PortNo { get; set; }

        public Int32 StationNo { get; set; }

        public Int32 DeviceId { get; set; }

        public Int32 RegId { get; set; }

        public DataWidth RegWidth { get; set; }

        public Int32 MainAddress { get; set; }

        public Int32 SubAddress { get; set; }

        public Int32 SubIndex { get; set; }

        public DataType DataType { get; set; }

        public PrivilegeType PrivilegeType { get; set; }

        public string Desc { get; set; }

        public Int32 IntDigits { get; set; }

        public Int32 FracDigits { get; set; }

        public Boolean TrafficSaving { get; set; }

        public Decimal DeadZone { get; set; }

        /// <summary>
        /// 单位字符串。
        /// </summary>
        public string Unit { get; set; }
    }
}
