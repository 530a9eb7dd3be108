// Stand-in for the gateway cloud (see Program.cs): box settings, MQTT, PLC devices, VNC and the catalogue.
using FBoxClientDriver.Contract;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        private static void MapSettings(WebApplication app)
        {
            Box(app, "POST", "settings", c =>
            {
                var types = c.Read<GetBoxSettingArgs>().BoxSettingTypes;
                return c.Box.Settings.Where(s => types == null || types.Count == 0 || types.Contains(s.Key))
                    .Select(s => new BoxSettingTypeDtoResp { Type = s.Key, Value = s.Value }).ToList();
            });
            Stub(app, "boxes/{boxNo}/settings", c =>
            {
                foreach (var setting in c.Read<Dictionary<BoxSettingType, string>>())
                {
                    c.Box.Settings[setting.Key] = setting.Value;
                }
                return null;
            });
            Box(app, "GET", "refreshtime", c => c.Box.RefreshTime);
            Box(app, "PUT", "refreshtime", c =>
            {
                var interval = c.Read<UpdateRefreshTimeArgs>().IntervalTime;
                c.Box.RefreshTime = interval != 0 ? interval : throw Refused("The refresh time must not be zero; a negative one turns refreshing off.");
                return null;
            });
            Box(app, "PUT", "configsource", c =>
            {
                c.Box.ConfigurationSource = c.Read<SetBoxDeviceConfigurationSourceArgs>().Source;
                return null;
            });
            Box(app, "PUT", "mqtt", c =>
            {
                c.Box.Mqtt = CloudStore.Copy<MqttSetting>(c.Read<MqttSettingArgs>().MqttSetting);
                return null;
            });
            Box(app, "GET", "mqtt", c => c.Box.Mqtt);
            Box(app, "POST", "mqtt/sync/dmon", c => null);
            Box(app, "POST", "mqtt/sync/alarm", c => null);

            Box(app, "GET", "plcs", c => c.Box.Plcs);
            Box(app, "POST", "plcs/v2", c =>
            {
                foreach (var plc in c.Read<AddOrUpdatePlcDeviceArgsV2>().PlcList)
                {
                    var device = CloudStore.Copy<PlcDeviceDtoV2>(plc);
                    device.PlcName ??= DeviceSpecification(c.Store, plc.PlcId).Name;
                    Download(c.Box, device);
                }
                return null;
            });
            Box(app, "POST", "plcs", c =>
            {
                var args = c.Read<DownLoadPlcArgs>();
                foreach (var (port, plc) in args.ComPortPlcs ?? new Dictionary<int, ComPortPlc>())
                {
                    Download(c.Box, new PlcDeviceDtoV2
                    {
                        PlcId = plc.Id, PlcName = plc.Name, Alias = plc.Name, Type = ServerType.Serial, PortNo = port, BaudRate = plc.BaudRate, DataBits = plc.DataBits,
                        StopBits = plc.StopBits, ParityType = plc.Parity, DefaultStationNo = plc.DefaultStationNo,
                    });
                }
                foreach (var plc in args.EthernetPlcs ?? new List<EthernetPlc>())
                {
                    Download(c.Box, new PlcDeviceDtoV2
                    {
                        PlcId = plc.Id, PlcName = plc.Name, Alias = plc.Name, Type = ServerType.Ethernet, Interface = DeviceInterfaceTypes.Tcp, Ip = plc.IP, Port = plc.Port,
                        DefaultStationNo = plc.DefaultStationNo,
                    });
                }
                return null;
            });
            Box(app, "POST", "plcs/restart", c => null);
            Box(app, "GET", "devices", c => c.Box.Plcs.Select(p => new BoxDeviceInfo
            {
                PortNo = p.PortNo, StationNo = p.DefaultStationNo, DeviceId = p.PlcId, IP = p.Ip, Port = p.Port, DeviceName = p.PlcName,
            }).ToList());

            Box(app, "GET", "vnc", c => c.Box.VncDevices);
            Stub(app, "boxes/{boxNo}/vnc", c =>
            {
                c.Box.VncDevices.Clear();
                c.Box.VncDevices.AddRange(c.Read<List<VNCDeviceDto>>());
                return null;
            });
            Box(app, "POST", "vnc/open", c =>
            {
                var asked = c.Read<VNCDeviceDto>();
                if (!c.Box.VncDevices.Any(v => asked.PlcId != 0 ? v.PlcId == asked.PlcId : v.Alias == asked.Alias))
                {
                    throw NotFound("VNC device");
                }
                var token = Guid.NewGuid().ToString("N");
                var host = c.Http.Request.Host;
                return new OpenVncDto($"{c.Self}/vnc/{token}", $"ws://{host}/vnc/{token}", $"wss://{host}/vnc/{token}");
            });

            Api(app, "GET", "devicespecs", c => c.Store.Catalogue.DeviceSpecifications);
            Api(app, "GET", "devicespecs/{id:int}", c =>
            {
                var spec = CloudStore.Copy<DeviceSpecification>(DeviceSpecification(c.Store, (int)c.RouteId()));
                spec.Registers = spec.FilterRegisters((DataType)int.Parse(c.Query("dataType")));
                return spec;
            });
            Api(app, "GET", "plcdevices", c => c.Store.Catalogue.PlcDevicesByBoxType.GetValueOrDefault((BoxTypes)int.Parse(c.Query("boxType")), new List<PlcDevice>()));
            Api(app, "GET", "plcs", c => c.Store.Catalogue.Plcs);
        }

        /// <summary>A PLC device downloaded to a box replaces the one of the same alias.</summary>
        private static void Download(BoxRecord box, PlcDeviceDtoV2 device)
        {
            box.Plcs.RemoveAll(p => p.Alias == device.Alias);
            box.Plcs.Add(device);
        }
    }
}
