/*
 * Exercises data monitor features against an in-process cloud with box B1. It covers groups and
 * points; single, bitwise, multi-item and multi-box writes; which points are pushed after start
 * and stop calls; and batch control groups. Points are created through Points.Word, and writes and
 * reads address a point by id, by name, or by name plus group name. Failures show up in three
 * ways: as HttpRequestException carrying the server's message, as per-item flags and logs in
 * multi-write results, or as ArgumentException for a box the client does not know.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class DataMonitorTests
    {
        [Fact]
        public async Task GroupsAndPointsRoundTrip()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var g1 = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g1", "B1"));
            var g2 = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g2", "B1"));
            // byName carries group id 0 and is placed by its GroupName 'g2' instead, at address
            // 300.
            var byName = Points.Word(0, "p3");
            byName.GroupName = "g2";
            byName.MainAddress = 300;
            var ids = await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(g1, "p1"), Points.Word(g1, "p2"), byName }, "B1"));
            // p1 already exists in g1, so adding it again is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(g1, "p1") }, "B1")));

            await client.UpdateDataMonitorGroup(new UpdateDataMonitorGroupArgs { BoxNo = "B1", Uid = g1, Name = "first" });
            // p2 moves to g2, renamed 'p2b', with type UInt16 and a memo.
            await client.UpdateDataMonitorPointV2(new UpdateDmonArgsV2
            {
                BoxNo = "B1",
                UpdateDmonList = new[] { new UpdateDataMonitorDefinitionV2 { Id = ids[1], GroupId = g2, Name = "p2b", DataType = DataType.UInt16, DevAlias = "plc1", StationNo = 1, RegName = "D", MainAddress = 100, Memo = "moved" } },
            });
            var groups = await client.GetDmonGroupDmonsV2(new BoxArgs("B1"));
            // After the move, p2b is listed after p3 in g2.
            Assert.Equal(new[] { ("first", "p1"), ("g2", "p3"), ("g2", "p2b") }, groups.SelectMany(g => g.Items.Select(p => (g.Name, p.Name))));
            // p1 keeps the Points.Word address, D100 on plc1, in the renamed group.
            Assert.Equal(("first", 100, "D", "plc1"), groups[0].Items.Select(p => (p.GroupName, p.MainAddress, p.RegName, p.DevAlias)).Single());
            Assert.Equal(new[] { ("p2b", "moved", g2) }, (await client.GetSomeDmonsV2(new GetSomeDmonItemsArgsV2(new[] { ids[1] }, "B1"))).Select(p => (p.Name, p.Memo, p.GroupId)));

            // p1 and p2b use the same device, register and address and get the same data source
            // id, while p3 at address 300 gets another.
            var source1 = await client.GetDmonDataSouceId(new GetDmonDataSourceIdArgs("B1", ids[0]));
            var source3 = await client.GetDmonDataSouceId(new GetDmonDataSourceIdArgs("B1", ids[2]));
            Assert.NotEqual(source1, source3);
            Assert.Equal(source1, await client.GetDmonDataSouceId(new GetDmonDataSourceIdArgs("B1", ids[1])));

            // Removing g1 takes p1 with it. p3 was removed directly, which leaves only p2b.
            await client.RemoveDataMonitorPointV2(new RemoveDataMonDefArgsV2(new[] { ids[2] }, "B1"));
            await client.RemoveDataMonitorGroup(new RemoveDataMonitorGroupArgs("B1", g1));
            Assert.Equal(new[] { "p2b" }, (await client.GetDmonGroupDmonsV2(new BoxArgs("B1"))).SelectMany(g => g.Items).Select(p => p.Name));
        }

        [Fact]
        public async Task EachWriteFormIsReadBack()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var g1 = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g1", "B1"));
            var g2 = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g2", "B1"));
            // The two 'same' points differ only by group, and 'ro' is read-only.
            var ids = await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[]
            {
                Points.Word(g1, "a"), Points.Word(g1, "same"), Points.Word(g2, "same"), Points.Word(g2, "idle"), Points.Word(g2, "ro", PrivilegeType.ReadOnly),
            }, "B1"));
            // The three write forms are by id with a number, by name and group with a decimal
            // string, and by name alone. The last one overwrites 'a' with 33.5.
            await client.WriteValue(new DataMonitorWriteValueArgsV2("B1", ids[0], 11, WriteValueType.AutoParse, false));
            await client.WriteValue(new DataMonitorWriteValueArgsV2("B1", "same", "g2", "22", WriteValueType.Decimal, false));
            await client.WriteValue(new DataMonitorWriteValueArgsV2("B1", "a", 33.5, WriteValueType.AutoParse, false));

            // Ids, Names and NamesWithGroup can be combined, and results come in that order. A
            // point never written reads NoValue with a null value.
            var values = await client.GetDMonValue(new GetDMonValueArgs
            {
                BoxNo = "B1",
                Ids = new[] { ids[0] },
                Names = new[] { "idle" },
                NamesWithGroup = new[] { Tuple.Create("same", "g2"), Tuple.Create("same", "g1") },
            });
            Assert.Equal(new[] { ("a", 33.5, DMonStatus.Normal), ("idle", 0.0, DMonStatus.NoValue), ("same", 22.0, DMonStatus.Normal), ("same", 0.0, DMonStatus.NoValue) },
                values.Select(v => (v.Name, Convert.ToDouble(v.Value ?? 0), v.Status)));
            // values[2] is 'same' in g2, which is ids[2].
            Assert.Equal(ids[2], values[2].Id);

            var readOnly = await Assert.ThrowsAsync<HttpRequestException>(() => client.WriteValue(new DataMonitorWriteValueArgsV2("B1", ids[4], 1, WriteValueType.AutoParse, false)));
            Assert.Equal("The data monitor point is read-only.", readOnly.Message);
            // "text" does not parse for a word point.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.WriteValue(new DataMonitorWriteValueArgsV2("B1", "a", "text", WriteValueType.AutoParse, false)));
            var unknown = await Assert.ThrowsAsync<HttpRequestException>(() => client.GetDMonValue(new GetDMonValueArgs { BoxNo = "B1", Names = new[] { "nope" } }));
            Assert.Equal("The data monitor point 'nope' was not found.", unknown.Message);
            // B9 is not registered, so the client throws ArgumentException.
            await Assert.ThrowsAsync<ArgumentException>(() => client.WriteValue(new DataMonitorWriteValueArgsV2("B9", "a", 1, WriteValueType.AutoParse, false)));
        }

        [Fact]
        public async Task WordByBitSetsOnlyTheNamedBits()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var g = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g", "B1"));
            var id = (await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(g, "w") }, "B1")))[0];
            // Starts from binary 1010, which is 10.
            await client.WriteValue(new DataMonitorWriteValueArgsV2("B1", id, 0b1010, WriteValueType.AutoParse, false));
            // Setting bit 0 and clearing bit 3 gives 0011. The by-name form then sets bit 4,
            // giving 10011, which is 19.
            await client.WriteValueWordByBit(new DmonWriteValueByBitArgsV2("B1", id, new[] { new WordByBit(0, 1), new WordByBit(3, 0) }));
            await client.WriteValueWordByBit(new DmonWriteValueByBitArgsV2("B1", "g", "w", new[] { new WordByBit(4, 1) }));
            var value = (await client.GetDMonValue(new GetDMonValueArgs { BoxNo = "B1", Ids = new[] { id } })).Single();
            Assert.Equal(0b10011, Convert.ToInt64(value.Value));
        }

        [Fact]
        public async Task StartAndStopScopesDecideWhatIsPushed()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var g1 = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g1", "B1"));
            var g2 = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g2", "B1"));
            var ids = await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(g1, "p1"), Points.Word(g1, "p2"), Points.Word(g2, "p3") }, "B1"));
            var (p1, p2, p3) = (ids[0], ids[1], ids[2]);
            var pushed = new List<string>();
            // Collects the name of every value pushed to this client.
            client.DataMonitorValueChanged += (_, values) => pushed.AddRange(values.Select(v => v.Name));

            // Expect applies a start or stop call, then writes 1 to all three points and waits for
            // the multi-write result event. It compares the sorted pushed names with the expected
            // ones only after that event arrives. The waiter is subscribed before the write so the
            // event cannot be missed.
            async Task Expect(Task change, params string[] names)
            {
                await change;
                pushed.Clear();
                var done = Cloud.Next<IList<MultiWriteDmonValueResultDto>>(h => client.MultiWriteResultChanged += h);
                var input = new MultiWriteValueInput { BoxNo = "B1" };
                foreach (var id in ids)
                {
                    input.Items.Add(new MultiWriteValueItem { DmonId = id, Value = 1 });
                }
                await client.MultiWriteValue(input);
                await done;
                Assert.Equal(names, pushed.OrderBy(n => n));
            }

            // Plain start and stop calls add to or remove from the started set. The calls ending
            // in 'Only' replace the set with exactly the named points or groups; for example,
            // starting only g2 drops p1.
            string[] None = Array.Empty<string>();
            await Expect(client.StartDataMonitorGroup(new DataMonitorGroupArgs("B1", g1)), "p1", "p2");
            // Stopping one point of a started group leaves the other points pushing.
            await Expect(client.StopDataMonitorPoint(new DataMonitorPointArgs("B1", p2)), "p1");
            await Expect(client.StartDmonItemsByNames(new StartDmonItemByNamesArgs("B1", new[] { "p3" })), "p1", "p3");
            await Expect(client.StartSpecificDataMonitorPointsByNameOnly(new DataMonitorPointsByNameArgs(new[] { "p2" }, "B1")), "p2");
            await Expect(client.StartSpecificDataMonitorPointsByGroupedNameOnly(new DataMonitorPointsByGroupedNameArgs(new[] { Tuple.Create("p3", "g2") }, "B1")), "p3");
            await Expect(client.StartDataMonitorPointsByGroupedName(new DataMonitorPointsByGroupedNameArgs(new[] { Tuple.Create("p1", "g1") }, "B1")), "p1", "p3");
            await Expect(client.StopDataMonitorPointsByGroupedName(new DataMonitorPointsByGroupedNameArgs(new[] { Tuple.Create("p3", "g2") }, "B1")), "p1");
            await Expect(client.StartSpecifiedDataMonitorGroupOnly(new DataMonitorGroupsArgs("B1", new[] { g2 })), "p3");
            await Expect(client.StartDataMonitorGroups(new DataMonitorGroupsArgs("B1", new[] { g1 })), "p1", "p2", "p3");
            // Stopping g1 stops p1 and p2 but leaves p3 running.
            await Expect(client.StopDataMonitorGroups(new DataMonitorGroupsArgs("B1", new[] { g1 })), "p3");
            await Expect(client.StopDataMonitorGroup(new DataMonitorGroupArgs("B1", g2)), None);
            await Expect(client.StartDataMonitorPoint(new DataMonitorPointArgs("B1", p2)), "p2");
            await Expect(client.StartSpecifiedDataMonitorPointsOnly(new DataMonitorPointsArgs(new[] { p1 }, "B1")), "p1");
            await Expect(client.StartDataMonitorPoints(new DataMonitorPointsArgs(new[] { p2, p3 }, "B1")), "p1", "p2", "p3");
            await Expect(client.StopDataMonitorPoints(new DataMonitorPointsArgs(new[] { p1 }, "B1")), "p2", "p3");
            await Expect(client.StopDataMonitorPointsByName(new DataMonitorPointsByNameArgs(new[] { "p2" }, "B1")), "p3");
            await Expect(client.StopDmonItemsByNames(new StopDmonItemByNamesArgs("B1", new[] { "p3" })), None);
            await Expect(client.StartAllDataMonitorPointsOnBox(new BoxArgs("B1")), "p1", "p2", "p3");
            await Expect(client.StopAllDataMonitorPointsOnBox(new BoxArgs("B1")), None);
            // Starting by an unknown name is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.StartDmonItemsByNames(new StartDmonItemByNamesArgs("B1", new[] { "nope" })));
        }

        [Fact]
        public async Task MultiWriteInputReportsEachItem()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var g = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g", "B1"));
            // 'ro' is read-only.
            var ids = await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(g, "a"), Points.Word(g, "b"), Points.Word(g, "ro", PrivilegeType.ReadOnly) }, "B1"));
            var input = new MultiWriteValueInput { BoxNo = "B1" };
            input.Items.Add(new MultiWriteValueItem { DmonId = ids[0], Value = 5 });
            input.Items.Add(new MultiWriteValueItem { Name = "b", GroupName = "g", Value = "6" });
            // Items are reported in input order. A missing name, the read-only point and a value
            // that does not parse each get their own entry.
            input.Items.Add(new MultiWriteValueItem { Name = "missing", Value = 7 });
            input.Items.Add(new MultiWriteValueItem { Name = "ro", Value = 8 });
            input.Items.Add(new MultiWriteValueItem { DmonId = ids[0], Value = "text" });
            var result = await client.MultiWriteValue(input);
            Assert.Equal("B1", result.BoxNo);
            // Accepted writes report Processing. Rejected ones report Error with a message.
            Assert.Equal(new[] { ("a", MultiResultFlag.Processing), ("b", MultiResultFlag.Processing), ("missing", MultiResultFlag.Error), ("ro", MultiResultFlag.Error), ("a", MultiResultFlag.Error) },
                result.Details.Select(d => (d.Name, d.Flag)));
            Assert.Equal("The value does not fit the point's data type.", result.Details[4].ErrorMsg);
            Assert.Equal((ids[1], "g"), (result.Details[1].DmonId, result.Details[1].GroupName));
            // Only the two accepted writes changed stored values: 5, and the string "6" parsed to
            // 6.
            Assert.Equal(new[] { 5m, 6m }, (await client.GetDMonValue(new GetDMonValueArgs { BoxNo = "B1", Ids = ids.Take(2).ToList() })).Select(v => Convert.ToDecimal(v.Value)));
        }

        [Fact]
        public async Task MultiBoxWriteCanBeRetriedAndLogged()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            await client.RegisterBox(new RegisterBoxArgs("B2", "pw", "two", "g"));
            foreach (var box in new[] { "B1", "B2" })
            {
                var g = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g", box));
                await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(g, "p") }, box));
            }
            // Each registered box has a group 'g' with a point 'p', and each request addresses a
            // point by box, group and name.
            var requests = new[]
            {
                new MultiWriteValueRequest { BoxNo = "B1", DmonGroupName = "g", Name = "p", Value = 5 },
                new MultiWriteValueRequest { BoxNo = "B2", DmonGroupName = "g", Name = "p", Value = 6 },
                new MultiWriteValueRequest { BoxNo = "B9", DmonGroupName = "g", Name = "p", Value = 7 },
                new MultiWriteValueRequest { BoxNo = "B1", DmonGroupName = "g", Name = "q", Value = 8 },
                new MultiWriteValueRequest { BoxNo = "B2", DmonGroupName = "g", Name = "p", Value = "text" },
            };
            var response = await client.MultiWriteValue(requests);
            // Errors list only the box and point lookup failures, in input order. B2's type
            // mismatch is not in Errors; it shows in the log.
            Assert.Equal(new[] { ("B9", MultiBoxErrorType.BoxNotFound), ("B1", MultiBoxErrorType.DmonNotFound) }, response.Errors.Select(e => (e.BoxNo, e.MultiBoxErrorType)));
            // The log has one entry per request, in request order.
            Assert.Equal(new[] { WriteStatus.Success, WriteStatus.Success, WriteStatus.Failed, WriteStatus.Failed, WriteStatus.DataTypeNotMatch },
                (await client.MultiWriteLog(response.RequestId)).Select(l => l.WriteStatus));

            // B1's p is reset to 0. The retry without Requests then replays the logged request,
            // which restores 5.
            await client.WriteValue(new DataMonitorWriteValueArgsV2("B1", "p", 0, WriteValueType.AutoParse, false));
            var again = await client.MultiWriteValueAgain(new MultiWriteValueAgainRequest { RequestId = response.RequestId });
            Assert.Equal(response.RequestId, again.RequestId);
            Assert.Equal(5m, Convert.ToDecimal((await client.GetDMonValue(new GetDMonValueArgs { BoxNo = "B1", Names = new[] { "p" } }))[0].Value));

            // Retrying with a chosen subset leaves the log holding just that entry.
            await client.MultiWriteValueAgain(new MultiWriteValueAgainRequest { RequestId = response.RequestId, Requests = requests.Skip(1).Take(1).ToList() });
            Assert.Equal(new[] { ("B2", 6L) }, (await client.MultiWriteLog(response.RequestId)).Select(l => (l.BoxNo, Convert.ToInt64(l.Value))));
            // An unknown request id is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.MultiWriteValueAgain(new MultiWriteValueAgainRequest { RequestId = 999999 }));
        }

        [Fact]
        public async Task BatchGroupWriteKeepsItsLastRecord()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            var g = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("g", "B1"));
            var ids = await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Points.Word(g, "pump1"), Points.Word(g, "pump2"), Points.Word(g, "level") }, "B1"));
            // The batch group 'pumps' covers the points matching the keyword 'pump', so 'level' is
            // left out. Type 1 reads back as UInt16.
            await cloud.Feed("batchgroups", "[{\"name\":\"pumps\",\"type\":1,\"keyword\":\"pump\",\"memo\":\"all pumps\"}]");
            var group = Assert.Single(await client.GetBatchGroups());
            Assert.Equal(("pumps", DataType.UInt16, "pump"), (group.Name, group.Type, group.KeyCondition));

            await client.BatchGroupWrite(new BatchControlWriteRequest { Uid = group.Uid, Value = 7 });
            var record = await client.GetControlGroupLastRecord(new BatchWriteValueRecordRequest { Name = "pumps" });
            Assert.Equal(new[] { ("pump1", "7", WriteStatus.Success), ("pump2", "7", WriteStatus.Success) }, record.Select(r => (r.DmonName, r.Value, r.Status)));
            Assert.All(record, r => Assert.Equal(("B1", "alias-B1", "g"), (r.BoxNo, r.Alias, r.DmonGroupName)));

            await client.WriteValue(new DataMonitorWriteValueArgsV2("B1", ids[0], 0, WriteValueType.AutoParse, false));
            // pump1 was reset to 0, and re-sending its single item, keyed by the point id, writes
            // 7 again while 'level' stays 0.
            await client.BatchControlGroupSingleItemWriteValueAgain(new BatchControlWriteSingleItemRequest { Uid = ids[0] });
            var values = await client.GetDMonValue(new GetDMonValueArgs { BoxNo = "B1", Ids = ids });
            Assert.Equal(new[] { 7m, 7m, 0m }, values.Select(v => Convert.ToDecimal(v.Value ?? 0)));
            // A text value fails for each member with DataTypeNotMatch, and the record still shows
            // "7" as its value.
            await client.BatchGroupWrite(new BatchControlWriteRequest { Uid = group.Uid, Value = "text" });
            Assert.Equal(new[] { ("7", WriteStatus.DataTypeNotMatch), ("7", WriteStatus.DataTypeNotMatch) },
                (await client.GetControlGroupLastRecord(new BatchWriteValueRecordRequest { Uid = group.Uid })).Select(r => (r.Value, r.Status)));
            // An unknown group name is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.BatchGroupWrite(new BatchControlWriteRequest { Name = "unknown", Value = 1 }));
        }
    }
}
