// Stand-in for the gateway cloud (see Program.cs): history items and the samples a box records.
using System.Globalization;
using System.Text;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Entity;
using FBoxClientDriver.Contract.Helpers;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        private static void MapHistory(WebApplication app)
        {
            Box(app, "GET", "hdata/items", c => c.Box.HdataItems);
            Box(app, "POST", "hdata/items", c => c.Read<AddHdataItemArgs>().HdataItems.Select(add =>
            {
                if (c.Box.HdataItems.Any(i => i.Name == add.Name))
                {
                    throw Refused($"A history item named '{add.Name}' exists.");
                }
                var item = HdataItemFrom(c, add, add.HdataChannels.Select(ch => (0L, (HdataChannelDto)ch, ch.UseAddressType, ch.AddressTagName)));
                c.Box.HdataItems.Add(item);
                return item.Uid;
            }).ToList());
            Box(app, "PUT", "hdata/items", c =>
            {
                foreach (var update in c.Read<UpdateHdataItemArgs>().HdataItems)
                {
                    var old = c.Box.HdataItems.FirstOrDefault(i => i.Uid == update.Uid) ?? throw NotFound($"history item '{update.Uid}'");
                    var item = HdataItemFrom(c, update, update.HdataChannels.Select(ch =>
                        (ch.Uid == 0 || old.Channels.Any(o => o.Uid == ch.Uid) ? ch.Uid : throw NotFound($"history channel '{ch.Uid}'"), (HdataChannelDto)ch, ch.UseAddressType, ch.AddressTagName)));
                    item.Uid = old.Uid;
                    old.Channels.Where(o => item.Channels.All(n => n.Uid != o.Uid)).ToList().ForEach(o => c.Box.Samples.Remove(o.Uid));
                    c.Box.HdataItems[c.Box.HdataItems.IndexOf(old)] = item;
                }
                return null;
            });
            Box(app, "POST", "hdata/items/some", c =>
            {
                var args = c.Read<GetSomeHdataItemArgs>();
                return c.Box.HdataItems.Where(i => args.Ids?.Contains(i.Uid) == true || args.Names?.Contains(i.Name) == true).ToList();
            });
            Box(app, "DELETE", "hdata/items", c =>
            {
                var args = c.Read<RemoveHdataItemArgs>();
                var items = (args.Ids ?? new List<long>()).Select(id => c.Box.HdataItems.FirstOrDefault(i => i.Uid == id) ?? throw NotFound($"history item '{id}'"))
                    .Concat((args.Names ?? new List<string>()).Select(name => HdataItemByName(c.Box, name))).ToList();
                foreach (var item in items)
                {
                    c.Box.HdataItems.Remove(item);
                    item.Channels.ToList().ForEach(ch => c.Box.Samples.Remove(ch.Uid));
                }
                return null;
            });

            Box(app, "POST", "hdata/rows", c =>
            {
                var args = c.Read<GetHistoryDataArgs>();
                var channels = HistoryChannels(c.Box, args.HdataItemName, args.HdataChannelNames);
                return new ByRowHistoryData { Rows = Rows(c.Box, channels, args.StartTime, args.EndTime, args.TimeRange, args.Limit) };
            });
            Box(app, "POST", "hdata/channels", c =>
            {
                var args = c.Read<GetHistoryDataArgs>();
                var inRange = InRange(args.StartTime, args.EndTime, args.TimeRange);
                return new ByChannelHistoryData
                {
                    Channels = HistoryChannels(c.Box, args.HdataItemName, args.HdataChannelNames).Select(ch =>
                    {
                        var data = c.Box.Samples.GetValueOrDefault(ch.Uid, new List<Hdata>()).Where(s => inRange(s.Timestamp)).OrderBy(s => s.Timestamp);
                        return new HdataChannelData { Id = ch.Uid, Name = ch.ChannelName, Data = (args.Limit > 0 ? data.Take(args.Limit) : data).ToList() };
                    }).ToList(),
                };
            });
            Box(app, "POST", "hdata/export", c =>
            {
                var args = c.Read<ExportHistoryDataCsvArgs>();
                var channels = HistoryChannels(c.Box, args.HdataItemName, args.HdataChannelNames);
                var csv = new StringBuilder("time," + string.Join(",", channels.Select(ch => ch.ChannelName)) + "\n");
                foreach (var row in Rows(c.Box, channels, args.StartTime, args.EndTime, args.TimeRange, 0))
                {
                    csv.Append(row.Time.ToString("o", CultureInfo.InvariantCulture)).Append(',')
                        .Append(string.Join(",", row.Values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).Append('\n');
                }
                return new CsvText(csv.ToString());
            });

            Stub(app, "boxes/{boxNo}/hdata", c =>
            {
                var item = HdataItemByName(c.Box, (string)c.Body["item"]);
                foreach (var row in c.Body["rows"].ToObject<List<ByRowHistoryDataRow>>())
                {
                    for (var i = 0; i < item.Channels.Count && i < row.Values.Count; i++)
                    {
                        var samples = c.Box.Samples.TryGetValue(item.Channels[i].Uid, out var list) ? list : c.Box.Samples[item.Channels[i].Uid] = new List<Hdata>();
                        samples.Add(new Hdata(row.Time, row.Values[i]));
                    }
                }
                return null;
            });
        }

        /// <summary>
        /// A stored history item from an add or update: the request's "sampleCondition" is kept as
        /// the item's "triggerSampleCondition", and tag-addressed channels take their tag's address.
        /// </summary>
        private static HdataItem HdataItemFrom(Call c, HdataItemDto source, IEnumerable<(long Uid, HdataChannelDto Channel, UseAddressType AddressType, string TagName)> channels)
        {
            var item = CloudStore.Copy<HdataItem>(source);
            item.Uid = c.Store.NextId();
            item.BoxId = c.Box.Id;
            item.SampleType = source.HistorySampleType;
            item.ConditionDto = source.TriggerSampleCondition;
            item.Channels = channels.Select(ch =>
            {
                var channel = CloudStore.Copy<HdataChannel>(ch.Channel);
                channel.Uid = ch.Uid == 0 ? c.Store.NextId() : ch.Uid;
                if (ch.AddressType == UseAddressType.UseAddressTag)
                {
                    ApplyTag(c.Box, channel, ch.TagName);
                }
                return channel;
            }).ToList();
            return item;
        }

        private static HdataItem HdataItemByName(BoxRecord box, string name)
        {
            return box.HdataItems.FirstOrDefault(i => i.Name == name) ?? throw NotFound($"history item '{name}'");
        }

        /// <summary>The named channels of an item in the order named, or all of them where none are named.</summary>
        private static List<HdataChannel> HistoryChannels(BoxRecord box, string itemName, IList<string> channelNames)
        {
            var item = HdataItemByName(box, itemName);
            return channelNames == null || channelNames.Count == 0
                ? item.Channels.ToList()
                : channelNames.Select(n => item.Channels.FirstOrDefault(ch => ch.ChannelName == n) ?? throw NotFound($"history channel '{n}'")).ToList();
        }

        /// <summary>Whether a sample's UTC time lies in the range; a query's local start and end are converted to UTC once per query.</summary>
        private static Func<DateTime, bool> InRange(DateTime start, DateTime end, TimeRangeTypes range)
        {
            (start, end) = (start.ToUniversalTime(), end.ToUniversalTime());
            var startClosed = range == TimeRangeTypes.BeginCloseEndOpen || range == TimeRangeTypes.BeginCloseEndClose;
            var endClosed = range == TimeRangeTypes.BeginOpenEndClose || range == TimeRangeTypes.BeginCloseEndClose;
            return time => (startClosed ? time >= start : time > start) && (endClosed ? time <= end : time < end);
        }

        /// <summary>One row a sampled time, one cell a channel (null where it has no sample then).</summary>
        private static List<ByRowHistoryDataRow> Rows(BoxRecord box, List<HdataChannel> channels, DateTime start, DateTime end, TimeRangeTypes range, int limit)
        {
            var samples = channels.Select(ch => box.Samples.GetValueOrDefault(ch.Uid, new List<Hdata>())).ToList();
            var times = samples.SelectMany(s => s.Select(x => x.Timestamp)).Where(InRange(start, end, range)).Distinct().OrderBy(t => t);
            return (limit > 0 ? times.Take(limit) : times).Select(t => new ByRowHistoryDataRow
            {
                Time = t,
                Values = samples.Select(s => s.FirstOrDefault(x => x.Timestamp == t)?.Value).ToList(),
            }).ToList();
        }
    }
}
