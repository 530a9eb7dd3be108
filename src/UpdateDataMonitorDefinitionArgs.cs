namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Full definition for updating a data monitor item: register address, width, type, refresh and
    /// display format.
    /// </summary>
    public class UpdateDataMonitorDefinitionArgs
    {
        public UpdateDataMonitorDefinitionArgs()
        {
        }

        /// <summary>
        /// Short form: TrafficSaving is forced off and DeadZone to zero, and DataMonitorDefName and
        /// Desc stay null.
        /// </summary>
        public UpdateDataMonitorDefinitionArgs(string boxNo, long dMonUid, string name, long dMonGroupUid, int serviceId,
            int portNo, int stationNo, int deviceId, int regId, int mainAddress, int subAddress,
            int subIndex,
            DataWidth regWidth, DataType dataType, int updateInterval, PrivilegeType privilegeType, int intDigits, int fracDigits, string unit)
        {
            BoxNo = boxNo;
            DMonUid = dMonUid;
            Name = name;
            DMonGroupUid = dMonGroupUid;
            ServiceId = serviceId;
            PortNo = portNo;
            StationNo = stationNo;
            DeviceId = deviceId;
            RegId = regId;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            RegWidth = regWidth;
            DataType = dataType;
            UpdateInterval = updateInterval;
            PrivilegeType = privilegeType;
            IntDigits = intDigits;
            FracDigits = fracDigits;
            // These explicit defaults mean an update through this constructor clears any traffic
            // saving and dead zone set earlier.
            TrafficSaving = false;
            DeadZone = decimal.Zero;
            Unit = unit;
        }

        /// <summary>
        /// Long form: sets every field, and puts regWidth before dataType just as the short form
        /// does.
        /// </summary>
        public UpdateDataMonitorDefinitionArgs(string boxNo, long dMonUid, string name, long dMonGroupUid,
            string dataMonitorDefName, int serviceId, int portNo, int stationNo, int deviceId, int regId,
            int mainAddress, int subAddress,
            int subIndex, DataWidth regWidth, DataType dataType, int updateInterval, PrivilegeType privilegeType,
            string desc, int intDigits, int fracDigits, bool trafficSaving, decimal deadZone, string unit)
        {
            BoxNo = boxNo;
            DMonUid = dMonUid;
            Name = name;
            DMonGroupUid = dMonGroupUid;
            DataMonitorDefName = dataMonitorDefName;
            ServiceId = serviceId;
            PortNo = portNo;
            StationNo = stationNo;
            DeviceId = deviceId;
            RegId = regId;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            RegWidth = regWidth;
            DataType = dataType;
            UpdateInterval = updateInterval;
            PrivilegeType = privilegeType;
            Desc = desc;
            IntDigits = intDigits;
            FracDigits = fracDigits;
            TrafficSaving = trafficSaving;
            DeadZone = deadZone;
            Unit = unit;
        }

        /// <summary>
        ///     Indicates the current gateway box no
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        ///     Indicates the item uid
        /// </summary>
        public long DMonUid { get; set; }

        /// <summary>
        ///     Indicates then item name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Indicates the group uid
        /// </summary>
        public long DMonGroupUid { get; set; }

        /// <summary>
        /// Only the long constructor sets this value.
        /// </summary>
        public string DataMonitorDefName { get; set; }

        /// <summary>
        ///     Server service id.
        /// </summary>
        public int ServiceId { get; set; }

        /// <summary>
        ///     Server port number.
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        ///     Station No
        /// </summary>
        public int StationNo { get; set; }

        /// <summary>
        ///     Device Id
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        ///     Register Id
        /// </summary>
        public int RegId { get; set; }

        /// <summary>
        ///     Service Device Memory Index.
        /// </summary>
        public int MainAddress { get; set; }

        /// <summary>
        ///     Sub memory area address in case of sub device with in device.
        /// </summary>
        public int SubAddress { get; set; }

        /// <summary>
        ///     Sub offset index in case of sub device with in device.
        /// </summary>
        public int SubIndex { get; set; }

        /// <summary>
        ///     Width of the target Device register.
        /// </summary>
        public DataWidth RegWidth { get; set; }

        /// <summary>
        ///     Data type description
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        ///     Updates interval milliseconds.
        /// </summary>
        public int UpdateInterval { get; set; }

        /// <summary>
        /// Privilege type is sent as given; nothing here checks it against the operation.
        /// </summary>
        public PrivilegeType PrivilegeType { get; set; }

        /// <summary>
        ///     Memo
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// IntDigits and FracDigits set the number of digits shown before and after the decimal
        /// point.
        /// </summary>
        public int IntDigits { get; set; }

        public int FracDigits { get; set; }

        /// <summary>
        ///     Indicates this is Traffic saving data.
        /// </summary>
        public bool TrafficSaving { get; set; }

        /// <summary>
        ///     Indicates the changing value less than this value does not triggers value change event.
        /// </summary>
        public decimal DeadZone { get; set; }

        /// <summary>
        /// Unit is free text, and null is accepted.
        /// </summary>
        public string Unit { get; set; }
    }
}
