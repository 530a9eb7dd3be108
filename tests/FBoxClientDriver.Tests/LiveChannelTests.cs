/*
 * Checks the client's real-time side: hub connection state messages, and the events raised when
 * the Cloud pushes box states, point values, alarms, locations, multi-write results, heartbeat
 * answers and dropped connections. Most tests first create a waiter with Cloud.Next that
 * subscribes to one client event, then push data with Cloud.Feed, then await the waiter, so the
 * handler is attached before the push. The assertions then check how the pushed JSON fields map
 * onto the event argument types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class LiveChannelTests
    {
        [Fact]
        public async Task StartRaisesChannelStateChangesForBothHubs()
        {
            await using var cloud = await Cloud.Start();
            // This client is created without a box, so Start and RegisterBox are called by hand.
            // The message handler is attached after them, so only messages from the two Connect
            // calls onward are collected.
            using var client = cloud.Client();
            await client.Start();
            await client.RegisterBox(new RegisterBoxArgs("B1", "pw", "one", "g"));
            var messages = new List<SignalRMessageArgs>();
            client.OnSignalRMessageEvent += (_, m) => messages.Add(m);
            await client.ConnectMainSignalR();
            await client.ConnectBoxSignalR();
            // Exactly two Connected transitions are expected, main hub first and box hub second.
            // Each comes from Connecting and carries a connection id.
            var connected = messages.Where(m => m.NewStatue == "Connected").ToList();
            Assert.Equal(new[] { cloud.Url + "/hubs/main", cloud.Url + "/hubs/box" }, connected.Select(m => m.SignalRUrl));
            Assert.All(connected, m => Assert.Equal("Connecting", m.OldStatue));
            Assert.All(connected, m => Assert.False(string.IsNullOrEmpty(m.SignalRId)));
            // Among the collected messages, the main hub must also have gone from Connected to
            // Disconnected.
            Assert.Contains(messages, m => m.OldStatue == "Connected" && m.NewStatue == "Disconnected" && m.SignalRUrl == cloud.Url + "/hubs/main");
        }

        [Fact]
        public async Task BoxStatesArePushedWithTheirShortKeysAndKept()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            await client.RegisterBox(new RegisterBoxArgs("B2", "pw", "two", "g"));
            var pushed = Cloud.Next<IList<BoxConnectionStateItem>>(h => client.BoxConnectStateChanged += h);
            // B1 carries every field and B2 only a state. As asserted below, state 1 reads as
            // Connected and 3 as Disconnected, tstate 1 as Succeeded, feat 3 as HistoryData plus
            // DmonRefreshRate, version key 1 as Fcs, net 4 as Wifi and mode 2 as Standby.
            await cloud.Feed("state", "[{\"boxNo\":\"B1\",\"state\":1,\"tstate\":1,\"feat\":3,\"vers\":{\"1\":7},\"net\":4,\"tz\":\"UTC+8\",\"rssi\":-61,\"mode\":2,\"alarmCount\":2},"
                + "{\"boxNo\":\"B2\",\"state\":3}]");
            var items = await pushed;
            Assert.Equal(new[] { ("B1", BoxConnectionState.Connected), ("B2", BoxConnectionState.Disconnected) }, items.Select(i => (i.BoxNo, i.NewState)));
            var b1 = items[0];
            Assert.Equal((BoxTaskState.Succeeded, BoxFeatures.HistoryData | BoxFeatures.DmonRefreshRate, 7, NetworkTypes.Wifi, "UTC+8", -61, BoxOperationMode.Standby, 2),
                (b1.BoxTaskState, b1.Features, b1.SoftwareVersions[BoxSoftwareTypes.Fcs], b1.NetworkType, b1.TimeZoneString, b1.Rssi, b1.OperationMode, b1.AlarmCount));
            // BoxUid is not in the feed, yet it must be positive.
            Assert.True(b1.BoxUid > 0);
            // GetBoxState returns the pushed states afterwards. It is sorted by BoxNo before
            // comparing, so its own order does not matter.
            Assert.Equal(new[] { ("B1", BoxConnectionState.Connected), ("B2", BoxConnectionState.Disconnected) },
                client.GetBoxState().Select(s => (s.BoxNo, s.State)).OrderBy(s => s.BoxNo));
        }

        [Fact]
        public async Task ValuesOfStartedPointsArePushed()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var group = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g1", "B1"));
            var ids = await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(group, "p1"), Points.Word(group, "p2") }, "B1"));
            await client.StartAllDataMonitorPointsOnBox(new BoxArgs("B1"));
            var pushed = Cloud.Next<IList<DataMonitorValueChangedArgs>>(h => client.DataMonitorValueChanged += h);
            // The first value names its point by id and the second by name. The one without a
            // status reads as Normal, and status 2 reads as Timeout.
            await cloud.Feed("boxes/B1/values", $"[{{\"id\":{ids[0]},\"value\":12}},{{\"name\":\"p2\",\"value\":34,\"status\":2}}]");
            var values = await pushed;
            Assert.Equal(new[] { ("p1", 12L, DMonStatus.Normal), ("p2", 34L, DMonStatus.Timeout) }, values.Select(v => (v.Name, (long)v.Value, v.Status)));
            Assert.All(values, v => Assert.Equal(("B1", "g1"), (v.BoxNo, v.GroupName)));
            // Both values resolve to the Uids returned when the points were added, in the same
            // order.
            Assert.Equal(ids, values.Select(v => v.Uid));
        }

        [Fact]
        public async Task AlarmActionsArePushedAsLists()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var ids = await client.AddAlarmDefinitionV2(new AddAlarmDefArgsV2(new[] { Points.Alarm("hot"), Points.Alarm("cold") }, "B1"));
            var triggered = Cloud.Next<IList<AlarmTriggerDefinitionArgs>>(h => client.AlarmTriggered += h);
            // t is in milliseconds: 1000 becomes one second after the Unix epoch, compared after
            // ToUniversalTime.
            await cloud.Feed("boxes/B1/alarms", $"[{{\"id\":{ids[0]},\"action\":\"Trigger\",\"value\":99,\"t\":1000}},{{\"id\":{ids[1]},\"action\":\"Trigger\",\"value\":-5,\"t\":1000}}]");
            var alarms = await triggered;
            // Message is the name plus '!', as set by Points.Alarm.
            Assert.Equal(new[] { ("hot", 99L, "hot!"), ("cold", -5L, "cold!") }, alarms.Select(a => (a.Name, (long)a.Value, a.Message)));
            Assert.All(alarms, a => Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc), a.Timestamp.ToUniversalTime()));

            // Confirming an alarm raises AlarmConfirmed with the value from its trigger, 99.
            var confirmed = Cloud.Next<IList<AlarmConfirmDefinitonArgs>>(h => client.AlarmConfirmed += h);
            await client.ConfirmAlarm(new AlarmConfirmArgs("B1", ids[0]));
            Assert.Equal((ids[0], "B1", 99L), (await confirmed).Select(a => (a.Uid, a.BoxNo, (long)a.Value)).Single());

            var recovered = Cloud.Next<IList<AlarmRecoverDefinitonArgs>>(h => client.AlarmRecoverd += h);
            // The recover entry names the alarm only by id, yet the event carries its name.
            await cloud.Feed("boxes/B1/alarms", $"[{{\"id\":{ids[1]},\"action\":\"Recover\",\"value\":20}}]");
            Assert.Equal(("cold", 20L), (await recovered).Select(a => (a.Name, (long)a.Value)).Single());
        }

        [Fact]
        public async Task LocationAndMultiWriteResultsArePushed()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var location = Cloud.Next<SignalREventArgs.BoxLocationEventArgs>(h => client.OnBoxLocationChanged += h);
            await cloud.Feed("boxes/B1/location", "{\"latitude\":1.5,\"longitude\":2.5,\"radius\":10,\"address\":\"Gate\"}");
            var l = await location;
            // BoxNo B1 comes from the feed path rather than the body. BoxId must be positive
            // although the body has none.
            Assert.Equal(("B1", 1.5, 2.5, 10, "Gate"), (l.BoxNo, l.Latitude, l.Longitude, l.Radius, l.Address));
            Assert.True(l.BoxId > 0);

            var results = Cloud.Next<IList<MultiWriteDmonValueResultDto>>(h => client.MultiWriteResultChanged += h);
            // Both results share reqId 7; ws 2 reads as Success and ws 38 as WritingValueTimeOut.
            await cloud.Feed("boxes/B1/multiwrite", "[{\"dgn\":\"g\",\"dn\":\"a\",\"reqId\":7,\"ws\":2,\"v\":\"1\"},{\"dgn\":\"g\",\"dn\":\"b\",\"reqId\":7,\"ws\":38,\"v\":\"2\"}]");
            Assert.Equal(new[] { ("B1", "a", 7L, WriteStatus.Success), ("B1", "b", 7L, WriteStatus.WritingValueTimeOut) },
                (await results).Select(r => (r.BoxNo, r.DmonName, r.RequestId, r.Status)));
        }

        [Fact]
        public async Task HeartbeatsAreAnsweredOnBothChannels()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // Both waiters are set up before sending, and are awaited only after both sends, so
            // the two answers may arrive in any order.
            var main = Cloud.Next<EventArgs>(h => client.MainServerHeartbeartResponse += (s, e) => h(s, e));
            var box = Cloud.Next<EventArgs>(h => client.BoxServerHeartbeartResponse += (s, e) => h(s, e));
            await client.SendMainServerHeartbeart();
            await client.SendBoxServerHeartbeart();
            await main;
            await box;
        }

        [Fact]
        public async Task DroppedChannelsRaiseTheirDisconnectEvents()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var main = Cloud.Next<string>(h => client.MainServerSignalRDisconnect += h);
            var box = Cloud.Next<EventArgs>(h => client.BoxServerSignalRDisconnect += (s, e) => h(s, e));
            // A concurrent queue lets disconnect messages for both hubs be enqueued even if they
            // are raised on different threads.
            var closed = new System.Collections.Concurrent.ConcurrentQueue<SignalRMessageArgs>();
            client.OnSignalRMessageEvent += (_, m) => closed.Enqueue(m);
            // One empty post to hubs/drop drops both hubs. The main disconnect event gives a
            // non-empty reason, the box event fires, and two Disconnected messages are recorded.
            await cloud.Feed("hubs/drop", "");
            Assert.False(string.IsNullOrEmpty(await main));
            await box;
            Assert.Equal(2, closed.Count(m => m.NewStatue == "Disconnected"));
        }
    }
}
