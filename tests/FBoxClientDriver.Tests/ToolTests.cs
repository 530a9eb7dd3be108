/*
 * Exercises box configuration calls: address tags, device tags, macro scripts and execute plans,
 * settings, refresh time, MQTT, downloaded PLCs, VNC devices and the device catalogue. Each test
 * starts its own Cloud with box B1. Most follow the same shape: add entries, read them back,
 * change or remove some, then check both the results and the HttpRequestException raised for bad
 * input. Several steps need a PLC aliased plc1 on the box, which DownloadPlc provides. They also
 * rely on the two catalogue entries, Generic Modbus RTU with id 1 and Generic Ethernet PLC with id
 * 2.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.BoxEnum;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class ToolTests
    {
        /// <summary>
        /// Puts catalogue PLC 1 on the box under the given alias at port 128.
        /// </summary>
        private static Task DownloadPlc(FBoxClientManager client, string alias)
        {
            return client.DownLoadPlcsV2(new AddOrUpdatePlcDeviceArgsV2(new[] { new AddOrUpdatePlcDeviceV2 { PlcId = 1, Alias = alias, PortNo = 128 } }, "B1"));
        }

        [Fact]
        public async Task AddressTagsRoundTrip()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // Before any PLC is downloaded, a tag naming plc1 is refused with this message.
            var notOnBox = await Assert.ThrowsAsync<HttpRequestException>(() =>
                client.AddAddressTag(new AddAddressTagArgs("B1", new[] { new AddAddressTagDto("a", "plc1", 1, AddressTagDataType.Word, "4X", 1, 0, 0, null) })));
            Assert.Equal("The PLC 'plc1' is not on the box.", notOnBox.Message);

            await DownloadPlc(client, "plc1");
            // Device tag dev, with station number 3, is the one tag a maps to below.
            await client.AddDeviceTag(new AddDeviceTagArgs("B1", new[] { new AddDeviceTagDto(1, "dev", 2, DataWidth.Word, 3) }));
            var uids = await client.AddAddressTag(new AddAddressTagArgs("B1", new[]
            {
                new AddAddressTagDto("a", "plc1", 1, AddressTagDataType.Word, "4X", 10, 0, 0, "dev"),
                new AddAddressTagDto("b", "plc1", 1, AddressTagDataType.Bit, "0X", 5, 0, 0, null),
            }));
            // AddressDescription joins the register and main address (4X and 10 give 4X10).
            // AddressHelper puts the tag name in front and the PLC alias beside the address.
            var a = await client.GetSingleAddressTagResult(new GetSingleAddressTagArgs("B1", "a"));
            Assert.Equal((uids[0], "4X10", "a (plc1 4X10)", "dev", 3), (a.Uid, a.AddressDescription, a.AddressHelper, a.DeviceTagMapper.Name, a.DeviceTagMapper.StationNo));

            // Updates tag b by its Uid, renaming it b2 and moving it to address 6. Tags are listed
            // in the order they were added.
            await client.UpdateAddressTag(new UpdateAddressTagArgs("B1", new[] { new UpdateAddressTagDto(uids[1], "b2", "plc1", 2, AddressTagDataType.Bit, "0X", 6, 0, 0, null) }));
            Assert.Equal(new[] { ("a", 10), ("b2", 6) }, (await client.GetAddressTagResults(new BoxArgs("B1"))).Select(t => (t.Name, t.MainAddress)));

            var g = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g", "B1"));
            // A point that refers to tag a by name raises its reference count to 1. That blocks
            // removing a, while b2 can still be removed.
            await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { new AddDataMonitorDefinitionV2 { GroupId = g, Name = "p", UseAddressType = UseAddressType.UseAddressTag, AddressTagName = "a" } }, "B1"));
            var inUse = await Assert.ThrowsAsync<HttpRequestException>(() => client.RemoveAddressTag(new RemoveAddressTagArgs("B1", new[] { uids[0] })));
            Assert.Equal("The address tag 'a' is in use.", inUse.Message);
            await client.RemoveAddressTag(new RemoveAddressTagArgs("B1", new[] { uids[1] }));
            Assert.Equal(new[] { ("a", 1) }, (await client.GetAddressTagResults(new BoxArgs("B1"))).Select(t => (t.Name, t.ReferenceCount)));
        }

        [Fact]
        public async Task DeviceTagsRoundTripAndSync()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // Uids come back in input order, so uids[1] is d2.
            var uids = await client.AddDeviceTag(new AddDeviceTagArgs("B1", new[] { new AddDeviceTagDto(1, "d1", 2, DataWidth.Word, 1), new AddDeviceTagDto(2, "d2", 1, DataWidth.Bit, 0) }));
            var tags = await client.GetDeviceTagResults(new BoxArgs("B1"));
            // Index counts from 0 in insertion order. Device id 1 gives Generic Modbus RTU with
            // register 4X, and id 2 gives Generic Ethernet PLC with M. New tags are UnSync.
            Assert.Equal(new[] { ("d1", 0, "Generic Modbus RTU", "4X", DeviceTagStatus.UnSync), ("d2", 1, "Generic Ethernet PLC", "M", DeviceTagStatus.UnSync) },
                tags.Select(t => (t.Name, t.Index, t.DeviceName, t.RegName, t.Status)));

            // After the sync, updating d1 makes it Modified, and with DWord width its register
            // name reads 4X32.
            await client.SyncDeviceTag(new BoxArgs("B1"));
            await client.UpdateDeviceTag(new UpdateDeviceTagArgs { BoxNo = "B1", UpdateDeviceTagDtos = new[] { new UpdateDeviceTagDto { Uid = uids[0], DeviceId = 1, Name = "d1b", RegId = 3, RegisterWidth = DataWidth.DWord } } });
            await client.RemoveDeviceTag(new RemoveDeviceTagArgs("B1", new[] { uids[1] }));
            Assert.Equal(("d1b", "4X32", DeviceTagStatus.Modified), (await client.GetDeviceTagResults(new BoxArgs("B1"))).Select(t => (t.Name, t.RegName, t.Status)).Single());
            // A register id the device does not have, 99, is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.AddDeviceTag(new AddDeviceTagArgs("B1", new[] { new AddDeviceTagDto(1, "bad", 99, DataWidth.Word, 1) })));
        }

        [Fact]
        public async Task MacroScriptsAndPlansAreSyncedAndRemoved()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var variables = new List<MacroVariable> { new MacroVariable { Name = "x", DeviceAlias = "plc1", RegName = "4X", MainAddress = 1 } };
            // AddMacroScript returns the script id that plans refer to. A script may have null
            // variables and empty text.
            var script = await client.AddMacroScript(new AddMacroScriptArgs("B1", "inc", "adds one", variables, "x = x + 1"));
            var other = await client.AddMacroScript(new AddMacroScriptArgs("B1", "noop", "", null, ""));
            var plan = await client.AddExecutePlan(new AddExecutePlanArgs("B1", MacroTriggerMode.Repeat, script, new MacroExecutionRule { RepeatCycle = 5, RepeatCycleUnit = RepeatCycleUnit.Second }, "every 5 s"));
            var second = await client.AddExecutePlan(new AddExecutePlanArgs("B1", MacroTriggerMode.OnStartup, other, null, "at start"));
            // A plan for a script id that does not exist, 999, is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.AddExecutePlan(new AddExecutePlanArgs("B1", MacroTriggerMode.OnStartup, 999, null, "")));

            var inc = await client.GetSingleMacroScripts(new GetSingleMacroScriptArgs("B1", script));
            // Reading a script returns its variables and the plans attached to it, including the
            // repeat rule as given.
            Assert.Equal(("inc", "x", "every 5 s", 5), (inc.Name, inc.MacroVariables.Single().Name, inc.MarcoExecutePlans.Single().Description, inc.MarcoExecutePlans[0].MacroExecutionRule.RepeatCycle));

            // Syncing only plan publishes it, while the noop plan stays UnPublished. After inc is
            // updated, the plan listing still shows Published with the name inc, but the script
            // itself reads inc2 and Modified.
            await client.SyncMacroExecutePlan(new SyncMacroExecutePlanArgs("B1", new[] { plan }));
            await client.UpdateMacroScript(new UpdateMacroScriptArgs(script, "B1", "inc2", "adds two", variables, "x = x + 2"));
            var plans = await client.GetMacroExecutePlans(new BoxArgs("B1"));
            Assert.Equal(new[] { (MacroScriptState.Published, "inc"), (MacroScriptState.UnPublished, "noop") }, plans.Select(p => (p.State, p.MacroScript.Name)));
            Assert.Equal(("inc2", MacroScriptState.Modified), (await client.GetAllMacroScripts(new BoxArgs("B1"))).Select(m => (m.Name, m.State)).First());

            // Changing the plan makes it Modified again. SyncAllMacroExecutePlan then publishes
            // every script.
            await client.UpdateExecutePlan(new UpdateExecutePlanArgs("B1", plan, MacroTriggerMode.OnStartup, script, null, "at start too"));
            Assert.Equal((MacroScriptState.Modified, "at start too"), await client.GetSingleExecutePlan(new GetSingleExecutePlanArgs(plan, "B1")).ContinueWith(t => (t.Result.State, t.Result.Description)));
            await client.SyncAllMacroExecutePlan(new BoxArgs("B1"));
            Assert.All(await client.GetAllMacroScripts(new BoxArgs("B1")), m => Assert.Equal(MacroScriptState.Published, m.State));

            // The plan that uses noop is removed before the script itself, leaving only plan.
            await client.RemoveExecutePlan(new RemoveExecutePlanArgs("B1", new[] { second }));
            await client.RemoveMacroScript(new RemoveMacroScriptArgs(other, "B1"));
            Assert.Equal(new[] { plan }, (await client.GetMacroExecutePlans(new BoxArgs("B1"))).Select(p => p.Uid));
            // Removing all clears scripts and plans together.
            await client.RemoveAllMacroAndExeutePlan(new BoxArgs("B1"));
            Assert.Empty(await client.GetAllMacroScripts(new BoxArgs("B1")));
            Assert.Empty(await client.GetMacroExecutePlans(new BoxArgs("B1")));
        }

        [Fact]
        public async Task SettingsRefreshTimeAndMqttAreReadBack()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // Settings are fed as a JSON object keyed by setting name. PrimaryDns was not fed, so
            // it is left out of the returned dictionary rather than added with an empty value.
            await cloud.Feed("boxes/B1/settings", "{\"IP\":\"10.1.2.3\",\"SWVersion\":\"2.1\",\"Gateway\":\"10.1.2.1\"}");
            var settings = await client.GetBoxSettingV2(new GetBoxSettingArgs("B1", new[] { BoxSettingType.IP, BoxSettingType.Gateway, BoxSettingType.PrimaryDns }));
            Assert.Equal(new Dictionary<BoxSettingType, string> { [BoxSettingType.IP] = "10.1.2.3", [BoxSettingType.Gateway] = "10.1.2.1" }, settings);

            // 500 and -1 are stored and read back, while 0 is refused.
            await client.UpdateRefreshTimeConfig(new UpdateRefreshTimeArgs { BoxNo = "B1", IntervalTime = 500 });
            Assert.Equal(500, await client.GetRefreshTimeConfig(new BoxArgs("B1")));
            await client.UpdateRefreshTimeConfig(new UpdateRefreshTimeArgs { BoxNo = "B1", IntervalTime = -1 });
            Assert.Equal(-1, await client.GetRefreshTimeConfig(new BoxArgs("B1")));
            await Assert.ThrowsAsync<HttpRequestException>(() => client.UpdateRefreshTimeConfig(new UpdateRefreshTimeArgs { BoxNo = "B1", IntervalTime = 0 }));
            await client.SetBoxDeviceConfigurationSource(new SetBoxDeviceConfigurationSourceArgs { BoxNo = "B1", Source = DeviceConfigurationSource.Server });

            // No MQTT setting exists until one is saved, so the first read is null.
            Assert.Null(await client.GetMqttSetting(new BoxArgs("B1")));
            // Positional arguments. The read-back checks enabled, host, port, user name, topic and
            // store type.
            var mqtt = new MqttSettingRequest(true, "json", "broker.local", 1883, "dev-1", 60, false, false, null, null, false, null, null, false, null, null, true, "user", "pw", true, "plant/b1", StoreType.SDCard);
            await client.MqttSettings(new MqttSettingArgs { BoxNo = "B1", MqttSetting = mqtt });
            var read = await client.GetMqttSetting(new BoxArgs("B1"));
            Assert.Equal((true, "broker.local", 1883, "user", "plant/b1", StoreType.SDCard), (read.Enabled, read.MqttHost, read.MqttPort, read.UserName, read.Topic, read.StoreType));
            // Both sync calls only have to complete without throwing.
            await client.SyncMqttDmonDefs(new BoxArgs("B1"));
            await client.SyncMqttAlarms(new BoxArgs("B1"));
        }

        [Fact]
        public async Task DownloadedPlcsAreListed()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // plc1 is downloaded once before and once after DownLoadPlcs. It is still listed only
            // once, and last, after rtu on COM port 129 and eth.
            await DownloadPlc(client, "plc1");
            await client.DownLoadPlcs(new DownLoadPlcArgs("B1", new Dictionary<int, ComPortPlc> { [129] = new ComPortPlc { Id = 1, Name = "rtu", BaudRate = 19200, DefaultStationNo = 2 } },
                new[] { new EthernetPlc { Id = 2, Name = "eth", IP = "192.0.2.10", Port = 502 } }));
            await DownloadPlc(client, "plc1");
            await client.DownLoadPlcsRestart(new BoxArgs("B1"));

            var plcs = await client.GetPlcDeviceV2(new BoxArgs("B1"));
            // The Ethernet entry reports port number 0, and plc1 takes its PlcName from catalogue
            // id 1.
            Assert.Equal(new[] { ("rtu", ServerType.Serial, 129), ("eth", ServerType.Ethernet, 0), ("plc1", ServerType.Serial, 128) }, plcs.Select(p => (p.Alias, p.Type, p.PortNo)));
            Assert.Equal("Generic Modbus RTU", plcs[2].PlcName);
            var devices = await client.GetBoxDeviceList(new BoxArgs("B1"));
            // DeviceName is the name given at download or, for plc1, the catalogue name. Only rtu
            // had a default station, 2; the other devices show 0.
            Assert.Equal(new[] { ("rtu", 1, 2), ("eth", 2, 0), ("Generic Modbus RTU", 1, 0) }, devices.Select(d => (d.DeviceName, d.DeviceId, d.StationNo)));
            Assert.Equal(("192.0.2.10", 502), (devices[1].IP, devices[1].Port));
            // A PLC id missing from the catalogue, 77, is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.DownLoadPlcsV2(new AddOrUpdatePlcDeviceArgsV2(new[] { new AddOrUpdatePlcDeviceV2 { PlcId = 77, Alias = "x" } }, "B1")));
        }

        [Fact]
        public async Task AVncDeviceOfTheBoxIsOpened()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // The box's VNC devices are fed as a JSON list, and Id becomes PlcId.
            await cloud.Feed("boxes/B1/vnc", "[{\"Id\":5,\"PlcName\":\"HMI\",\"Alias\":\"panel\",\"Ip\":\"192.0.2.20\",\"Port\":5900}]");
            var vnc = Assert.Single(await client.GetVNCDevice(new BoxArgs("B1")));
            Assert.Equal((5L, "panel", 5900), (vnc.PlcId, vnc.Alias, vnc.Port));
            // Opening returns a URL under the cloud's vnc path plus ws and wss URLs. A PlcId that
            // was not fed, 6, is refused.
            var opened = await client.OpenVNC(new BoxArgs("B1"), vnc);
            Assert.StartsWith(cloud.Url + "/vnc/", opened.VncURL);
            Assert.StartsWith("ws://", opened.VncWsURL);
            Assert.StartsWith("wss://", opened.VncWssURL);
            await Assert.ThrowsAsync<HttpRequestException>(() => client.OpenVNC(new BoxArgs("B1"), new VNCDeviceDto { PlcId = 6 }));
        }

        [Fact]
        public async Task TheCatalogueGivesSpecificationsAndPlcsByBoxType()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var specs = await client.GetDeviceSpecifications();
            Assert.Equal(new[] { "Generic Modbus RTU", "Generic Ethernet PLC" }, specs.Select(s => s.Name));
            // FilterRegisters on the first spec keeps only 0X for bit data.
            Assert.Equal(new[] { "0X" }, specs[0].FilterRegisters(DataType.Bit).Select(r => r.Name));
            // Asking for spec 1 with Int16 returns it with only the 4X register, so filtering it
            // for bits finds nothing.
            var forWords = await client.GetDeviceSpecification(new GetDeviceSpecificationArgs(1, DataType.Int16));
            Assert.Equal(new[] { "4X" }, forWords.Registers.Select(r => r.Name));
            Assert.Empty(forWords.FilterRegisters(DataType.Bit));

            // B1's box type offers both generic PLCs, serial and Ethernet, the Ethernet one on
            // port 502. A Mini box offers one PLC and a Vpn box none.
            var plcs = await client.GetDevicePlcByBoxType(await client.GetBoxType(new BoxArgs("B1")));
            Assert.Equal(new[] { ("Generic", DeviceConnectionType.Serial), ("Generic", DeviceConnectionType.Ethernet) }, plcs.Select(p => (p.Manufacturer, p.DeviceConnectionType)));
            Assert.Equal(502, plcs[1].EthernetSettings.Port);
            Assert.Single(await client.GetDevicePlcByBoxType(BoxTypes.Mini));
            Assert.Empty(await client.GetDevicePlcByBoxType(BoxTypes.Vpn));
            // GetPlcs returns the whole catalogue split by connection type: one COM port PLC with
            // id 1 and one Ethernet PLC with id 2.
            var entity = await client.GetPlcs();
            Assert.Equal((1, 2), (entity.ComPortPlcs.Single().Id, entity.EthernetPlcs.Single().Id));
        }
    }
}
