/*
 * Exercises history items end to end against a Cloud started per test. Items are added, read back,
 * updated and removed, and rows pushed through Cloud.Feed are read by row, by channel and as CSV.
 * Each test starts its own Cloud and a client with box B1, and disposes both with using, so no
 * state carries from one test to the next. The Item helper gives every channel a main address of
 * 10 plus its position, which later assertions rely on. Epoch turns fed millisecond timestamps
 * into DateTime values.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Fed rows carry times as milliseconds since this UTC instant, so a row with t 2000 reads
        /// back as Epoch plus two seconds.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Builds an item with recording period 60. Channel i gets main address 10 + i, so channels
        /// t1 and t2 land on 10 and 11.
        /// </summary>
        private static AddHdataItemDto Item(string name, params string[] channels)
        {
            return new AddHdataItemDto(name, 60, false, null, channels.Select((c, i) =>
                new AddHdataChannelsDto(c, "C", "desc", 3, 1, "plc1", 1, DataType.Int16, 2, DataWidth.Word, 10 + i, 0, 0)).ToList());
        }

        [Fact]
        public async Task ItemsRoundTrip()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var trigger = Item("trig", "x");
            trigger.HistorySampleType = HistorySampleType.Trigger;
            trigger.TriggerSampleCondition = new HdataTriggerSampleConditionDto { Condition1 = AddressConditionType.Gt, Operand1 = 5m, DevAlias = "plc1", MainAddress = 7 };
            var ids = await client.AddHdataItems(new AddHdataItemArgs("B1", new[] { Item("temps", "t1", "t2"), trigger }));
            // Adding a second item also named temps must fail, so item names are unique per box.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.AddHdataItems(new AddHdataItemArgs("B1", new[] { Item("temps", "t9") })));

            var items = await client.GetHdataItems(new BoxArgs("B1"));
            // Items come back in the order they were added, and the trigger item has its one
            // channel.
            Assert.Equal(new[] { ("temps", 60, 2), ("trig", 60, 1) }, items.Select(i => (i.Name, i.RecordingPeriod, i.Channels.Count)));
            Assert.Equal(new[] { ("t1", 10, "plc1"), ("t2", 11, "plc1") }, items[0].Channels.Select(c => (c.ChannelName, c.MainAddress, c.DevAlias)));
            Assert.Equal((HistorySampleType.Trigger, AddressConditionType.Gt, 5m, 7), (items[1].SampleType, items[1].ConditionDto.Condition1, items[1].ConditionDto.Operand1, items[1].ConditionDto.MainAddress));

            // The update keeps t1 by passing its Uid, adds t3 with no Uid and leaves out t2. The
            // read-back shows only those two channels: a channel with a Uid is renamed in place
            // and a channel absent from the update is dropped.
            var kept = items[0].Channels[0].Uid;
            var update = new UpdateHdataItemDto { Uid = ids[0], Name = "temps", RecordingPeriod = 30 };
            update.HdataChannels.Add(new UpdateHdataChannelsDto { Uid = kept, ChannelName = "t1-renamed", DevAlias = "plc1" });
            update.HdataChannels.Add(new UpdateHdataChannelsDto { ChannelName = "t3", DevAlias = "plc1" });
            await client.UpdateHdataItems(new UpdateHdataItemArgs { BoxNo = "B1", HdataItems = new[] { update } });
            var some = await client.GetSomeHdataItems(new GetSomeHdataItemArgs { BoxNo = "B1", Names = new[] { "temps" } });
            // The new channel's Uid is taken from the result itself, since only the kept Uid is
            // known beforehand.
            Assert.Equal(new[] { (kept, "t1-renamed"), (some[0].Channels[1].Uid, "t3") }, some.Single().Channels.Select(c => (c.Uid, c.ChannelName)));
            Assert.Equal(30, some[0].RecordingPeriod);

            // Removing by id drops the trigger item. Removing by a name that does not exist throws
            // instead of doing nothing.
            await client.RemoveHdataItem(new RemoveHdataItemArgs { BoxNo = "B1", Ids = new[] { ids[1] } });
            Assert.Equal(new[] { "temps" }, (await client.GetHdataItems(new BoxArgs("B1"))).Select(i => i.Name));
            await Assert.ThrowsAsync<HttpRequestException>(() => client.RemoveHdataItem(new RemoveHdataItemArgs { BoxNo = "B1", Names = new[] { "gone" } }));
        }

        [Fact]
        public async Task DataIsReadByRowByChannelAndAsCsvOverATimeRange()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            await client.AddHdataItems(new AddHdataItemArgs("B1", new[] { Item("temps", "t1", "t2") }));
            // Four rows at 1, 2, 3 and 4 seconds, with t1 holding 1 to 4 and t2 ten times those
            // values.
            await cloud.Feed("boxes/B1/hdata", "{\"item\":\"temps\",\"rows\":[{\"t\":1000,\"c\":[1,10]},{\"t\":2000,\"c\":[2,20]},{\"t\":3000,\"c\":[3,30]},{\"t\":4000,\"c\":[4,40]}]}");

            // The range [2 s, 4 s) keeps the rows at 2000 and 3000 and drops 4000. Channels are
            // asked for as t2 then t1, so Values[0] is t2 (20, 30) and Values[1] is t1 (2, 3).
            var rows = await client.GetByRowHistoryData(new GetHistoryDataArgs
            {
                BoxNo = "B1", HdataItemName = "temps", HdataChannelNames = new[] { "t2", "t1" }, StartTime = Epoch.AddSeconds(2), EndTime = Epoch.AddSeconds(4),
                TimeRange = TimeRangeTypes.BeginCloseEndOpen,
            });
            Assert.Equal(new[] { (2000.0, 20L, 2L), (3000.0, 30L, 3L) }, rows.Rows.Select(r => ((r.Time - Epoch).TotalMilliseconds, (long)r.Values[0], (long)r.Values[1])));

            // The range (0, 4 s] would give four rows; Limit 3 cuts it to the first three, 1000 to
            // 3000.
            var limited = await client.GetByRowHistoryData(new GetHistoryDataArgs
            {
                BoxNo = "B1", HdataItemName = "temps", StartTime = Epoch, EndTime = Epoch.AddSeconds(4), TimeRange = TimeRangeTypes.BeginOpenEndClose, Limit = 3,
            });
            Assert.Equal(new[] { 1000.0, 2000.0, 3000.0 }, limited.Rows.Select(r => (r.Time - Epoch).TotalMilliseconds));
            // Bounds given in local time select the same instants as UTC ones, so [3 s, 4 s]
            // yields 3000 and 4000.
            var local = await client.GetByRowHistoryData(new GetHistoryDataArgs
            {
                BoxNo = "B1", HdataItemName = "temps", StartTime = Epoch.AddSeconds(3).ToLocalTime(), EndTime = Epoch.AddSeconds(4).ToLocalTime(), TimeRange = TimeRangeTypes.BeginCloseEndClose,
            });
            Assert.Equal(new[] { 3000.0, 4000.0 }, local.Rows.Select(r => (r.Time - Epoch).TotalMilliseconds));

            // The open range (1 s, 3 s) excludes both ends, leaving only the 2 s row, where t1 is
            // 2.
            var channels = await client.GetByChannelHistoryData(new GetHistoryDataArgs
            {
                BoxNo = "B1", HdataItemName = "temps", HdataChannelNames = new[] { "t1" }, StartTime = Epoch.AddSeconds(1), EndTime = Epoch.AddSeconds(3),
                TimeRange = TimeRangeTypes.BeginOpenEndOpen,
            });
            var t1 = Assert.Single(channels.Channels);
            Assert.Equal("t1", t1.Name);
            Assert.Equal(new[] { (Epoch.AddSeconds(2), 2L) }, t1.Data.Select(d => (d.Timestamp.ToUniversalTime(), Convert.ToInt64(d.Value))));

            // The CSV has a time column, then the channels in item order, with UTC round-trip
            // timestamps. TrimEnd removes the trailing newline so Split yields no empty last line.
            using var csv = await client.ExportHistoryDataCsv(new ExportHistoryDataCsvArgs
            {
                BoxNo = "B1", HdataItemName = "temps", StartTime = Epoch.AddSeconds(3), EndTime = Epoch.AddSeconds(4), TimeRange = TimeRangeTypes.BeginCloseEndClose,
            });
            var lines = new StreamReader(csv).ReadToEnd().TrimEnd().Split('\n');
            Assert.Equal(new[] { "time,t1,t2", "1970-01-01T00:00:03.0000000Z,3,30", "1970-01-01T00:00:04.0000000Z,4,40" }, lines);

            // An unknown channel name fails the whole read, and the server's message is carried in
            // the exception.
            var unknown = await Assert.ThrowsAsync<HttpRequestException>(() => client.GetByRowHistoryData(new GetHistoryDataArgs { BoxNo = "B1", HdataItemName = "temps", HdataChannelNames = new[] { "nope" } }));
            Assert.Equal("The history channel 'nope' was not found.", unknown.Message);
        }
    }
}
