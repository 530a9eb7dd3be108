/*
 * Checks serialization and mapping of contract types without any cloud. Times are written to JSON
 * as epoch milliseconds under the short field 't'. The tests also cover the epoch-backed time on
 * history data, register filtering by data width, mapping of a combined item to data monitor
 * arguments, and leaving out an alarm id that was never set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class ContractTests
    {
        [Fact]
        public void EpochConverterReadsAndWritesMilliseconds()
        {
            // 't' is milliseconds since the Unix epoch, so 1500 reads as 1.5 s past it with Kind
            // Utc, and 's':3 maps to Disconnected.
            var log = JsonConvert.DeserializeObject<BoxStateLog>("{\"t\":1500,\"n\":\"B1\",\"i\":7,\"s\":3}");
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, 500, DateTimeKind.Utc), log.Timestamp);
            Assert.Equal(DateTimeKind.Utc, log.Timestamp.Kind);
            Assert.Equal(BoxEvent.Disconnected, log.BoxEvent);
            // Writing the object back yields the same 1500.
            Assert.Equal(1500, JObject.FromObject(log)["t"].Value<long>());

            var row = new ByRowHistoryDataRow { Time = new DateTime(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc), Values = new List<object> { 1L } };
            var back = JsonConvert.DeserializeObject<ByRowHistoryDataRow>(JsonConvert.SerializeObject(row));
            // The row's time is written as its epoch milliseconds and reads back equal.
            Assert.Equal(1714521600000, JObject.FromObject(row)["t"].Value<long>());
            Assert.Equal(row.Time, back.Time);
        }

        [Fact]
        public void HistoryTimeFollowsItsEpochField()
        {
            var data = new HistoryDataV2 { Time = new DateTime(1970, 1, 1, 0, 0, 2, DateTimeKind.Utc) };
            // Two seconds past the epoch is 2000 ms. Setting TimeJsEpoch moves Time the same way,
            // and HistoryData parses 't' alike.
            Assert.Equal(2000, data.TimeJsEpoch);
            data.TimeJsEpoch = 1714521600000;
            Assert.Equal(new DateTime(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc), data.Time);
            Assert.Equal(data.Time, JsonConvert.DeserializeObject<HistoryData>("{\"t\":1714521600000}").Time);
        }

        [Fact]
        public void FilterRegistersKeepsWhatTheDataTypeFits()
        {
            var spec = new DeviceSpecification
            {
                Registers = new List<RegisterInfo>
                {
                    new RegisterInfo { Name = "X", IoWidth = DataWidth.Bit },
                    new RegisterInfo { Name = "B", IoWidth = DataWidth.Byte },
                    new RegisterInfo { Name = "D", IoWidth = DataWidth.Word },
                    new RegisterInfo { Name = "L", IoWidth = DataWidth.DWord },
                }
            };
            // Int16 keeps Byte and Word registers, Single adds DWord, and Bit keeps only Bit
            // width. A spec without registers yields an empty result rather than an exception.
            Assert.Equal(new[] { "B", "D" }, spec.FilterRegisters(DataType.Int16).Select(r => r.Name));
            Assert.Equal(new[] { "B", "D", "L" }, spec.FilterRegisters(DataType.Single).Select(r => r.Name));
            Assert.Equal(new[] { "X" }, spec.FilterRegisters(DataType.Bit).Select(r => r.Name));
            Assert.Empty(new DeviceSpecification().FilterRegisters(DataType.Int16));
        }

        [Fact]
        public void CombinedItemMapsToDmonArgs()
        {
            var args = new AddOrUpdateCombinedItemArgs
            {
                Name = "p1", DataType = DataType.Int32, DevAlias = "plc", Station = 3, RegId = 9, RegName = "D",
                Addr = 100, SubAddr = 2, AddrBlk = 1,
            };
            // Without Dmon settings there is nothing to map, so the result is null.
            Assert.Null(args.ToDmonV2Args());

            args.Dmon = new AddOrUpdateCombinedItemArgs.CombinedDMonArgs
            {
                DmonGrpName = "g", DmonGrpId = 4, Privilege = PrivilegeType.ReadWrite, TrafficSaving = true,
                DeadValue = 0.5f, IntDigits = 6, FracDigits = 2, Memo = "m", Id = 11,
            };
            // Group, id, privilege, digits and dead value come from Dmon, while name, device and
            // address fields come from the item. AddrBlk becomes SubIndex.
            var d = args.ToDmonV2Args();
            Assert.Equal((4L, "g", 11L, "p1", "plc", 3, 9, "D"), (d.GroupId, d.GroupName, d.Id, d.Name, d.PlcName, d.StationNo, d.RegId, d.RegName));
            Assert.Equal((100, 2, 1, DataType.Int32), (d.MainAddress, d.SubAddress, d.SubIndex, d.DataType));
            Assert.Equal((6, 2, 0.5f, "m", PrivilegeType.ReadWrite, true), (d.IntegralDigits, d.FractionalDigits, d.DeadValue, d.Memo, d.Privilege, d.TrafficSaving));
        }

        [Fact]
        public void AlarmIdIsWrittenOnlyWhenSet()
        {
            var time = new DateTime(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc);
            var json = JObject.FromObject(new AlarmEvent { Timestamp = time, Name = "n" });
            // An AlarmEvent without an AlarmId leaves out 'i' entirely, and setting it to 5 writes
            // it.
            Assert.False(json.ContainsKey("i"));
            Assert.Equal(1714521600000, json["t"].Value<long>());
            Assert.Equal(5, JObject.FromObject(new AlarmEvent { AlarmId = 5 })["i"].Value<long>());
            Assert.Equal(time, JsonConvert.DeserializeObject<AlarmEvent>(json.ToString()).Timestamp);
        }
    }
}
