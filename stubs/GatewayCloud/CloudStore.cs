// Stand-in for the gateway cloud (see Program.cs): what it keeps in memory.
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.BoxEnum;
using FBoxClientDriver.Contract.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public sealed class CloudStore
    {
        private long _nextId;

        public CloudStore(Catalogue catalogue)
        {
            Catalogue = catalogue;
        }

        public Catalogue Catalogue { get; }
        public List<BoxGroupEntity> Groups { get; } = new();
        public List<BoxRecord> Boxes { get; } = new();
        public List<AlarmContactDto> Contacts { get; } = new();
        public Dictionary<int, MultiWriteRecord> MultiWrites { get; } = new();
        public List<BatchGroupRecord> BatchGroups { get; } = new();

        public long NextId()
        {
            return ++_nextId;
        }

        public BoxRecord FindBox(string boxNo)
        {
            return Boxes.FirstOrDefault(b => b.BoxNo == boxNo);
        }

        /// <summary>Copies one shape into another through the JSON keys they share.</summary>
        public static T Copy<T>(object source)
        {
            return JToken.FromObject(source).ToObject<T>();
        }
    }

    public sealed class BoxRecord
    {
        public long Id { get; set; }
        public string BoxNo { get; set; }
        public string Alias { get; set; }
        public long GroupId { get; set; }
        public bool Owned { get; set; } = true;
        public BoxTypes BoxType { get; set; }
        public BoxConnectionState State { get; set; }
        public NetworkTypes Network { get; set; }
        public CommServer Server { get; set; }
        public BoxLocation Location { get; set; }
        public List<BoxStateLog> StateLog { get; } = new();

        public List<BoxDMonGroupsDtoV2> DmonGroups { get; } = new();
        public Dictionary<long, DMonEntry> Values { get; } = new();
        public HashSet<long> Started { get; } = new();
        public List<string> DataSources { get; } = new();

        public List<AlarmDefintitionDtoV2> Alarms { get; } = new();
        public List<AlarmEvent> AlarmEvents { get; } = new();
        public List<BoxAlarmGroupDto> AlarmGroups { get; } = new();

        public List<HdataItem> HdataItems { get; } = new();
        public Dictionary<long, List<Hdata>> Samples { get; } = new();

        public List<AddressTagResult> AddressTags { get; } = new();
        public List<DeviceTagResult> DeviceTags { get; } = new();
        public List<MacroScript> Macros { get; } = new();
        public List<MacroExecutePlan> Plans { get; } = new();

        public Dictionary<BoxSettingType, string> Settings { get; } = new();
        public int RefreshTime { get; set; }
        public DeviceConfigurationSource ConfigurationSource { get; set; }
        public MqttSetting Mqtt { get; set; }
        public List<PlcDeviceDtoV2> Plcs { get; } = new();
        public List<VNCDeviceDto> VncDevices { get; } = new();

        public IEnumerable<DmonItemDtoV2> Dmons => DmonGroups.SelectMany(g => g.Items);
    }

    public sealed class MultiWriteRecord
    {
        public IList<MultiWriteValueRequest> Requests { get; set; }
        public IList<MultiBoxWriteValueLogResponse> Log { get; set; }
    }

    public sealed class BatchGroupRecord
    {
        public BatchControlGroupResult Group { get; set; }
        public object LastValue { get; set; }
        public List<BatchWriteValueResult> LastRecord { get; } = new();
    }

    /// <summary>The cloud's own catalogue of device specifications and PLC drivers, read from catalogue.json.</summary>
    public sealed class Catalogue
    {
        public List<DeviceSpecification> DeviceSpecifications { get; set; } = new();
        public Dictionary<BoxTypes, List<PlcDevice>> PlcDevicesByBoxType { get; set; } = new();
        public PlcEntity Plcs { get; set; } = new();

        public static Catalogue Load(string path)
        {
            return JsonConvert.DeserializeObject<Catalogue>(File.ReadAllText(path));
        }
    }
}
