/*
 * Exercises the client's alarm features against an in-process cloud that each test starts for
 * itself, with box B1 registered through Cloud.ClientWithBox, so no state carries over between
 * tests. Alarm definitions are added, read, updated and removed in two forms: by register, and by
 * an address tag. Alarm events are fed through the cloud's stub route, queried by name, code or
 * id, and confirmed. Alarm groups and their contacts are also covered. When the server refuses a
 * request, the client throws HttpRequestException and its Message carries the server's error text
 * unchanged.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class AlarmTests
    {
        /// <summary>
        /// Unix epoch in UTC. Fed event times are milliseconds after it, so t:1000 is Epoch plus
        /// one second.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        [Fact]
        public async Task DefinitionsRoundTripInRegisterAndTagForms()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // The group 'ops' must exist before a definition names it; a later step shows that an
            // unknown group is refused.
            await client.AddBoxAlarmGroupV2(new AddBoxAlarmGroupArgs { BoxNo = "B1", AlarmGroupName = "ops" });
            // Creating the PLC alias plc1 and then the tag 'temp' lets the tag-form definition
            // below resolve its device, register 4X and address 40.
            await client.DownLoadPlcsV2(new AddOrUpdatePlcDeviceArgsV2(new[] { new AddOrUpdatePlcDeviceV2 { PlcId = 1, Alias = "plc1" } }, "B1"));
            await client.AddAddressTag(new AddAddressTagArgs("B1", new[] { new AddAddressTagDto("temp", "plc1", 1, AddressTagDataType.Word, "4X", 40, 0, 0, null) }));

            // The returned ids follow input order: ids[0] is the register-form 'hot' and ids[1] is
            // the tag-form 'frozen'.
            var ids = await client.AddAlarmDefinitionV2(new AddAlarmDefArgsV2(new[]
            {
                Points.Alarm("hot", "ops"),
                new AddAlarmDefinitionV2("frozen", "temp", "ops", AlarmConditionType.Lt, 0m, AlarmConditionCombineMethod.None, "frozen!", "by tag"),
            }, "B1"));
            var all = await client.GetAllAlarmDefinitionsV2(new BoxArgs("B1"));
            // The tag-form definition reports its tag's register and address. The register-form
            // one has a null TagName.
            Assert.Equal(new[] { ("hot", "D", 200, "ops", (string)null), ("frozen", "4X", 40, "ops", "temp") },
                all.Select(a => (a.Name, a.RegName, a.MainAddress, a.AlarmGroup.Name, a.TagName)));
            Assert.Equal(("plc1", 40), (all[1].DevAlias, all[1].AddressTag.MainAddress));
            Assert.Equal((AlarmConditionType.Gt, 50m, "hot!", 1), (all[0].Condition1, all[0].Operand1, all[0].AlarmMessage, all[0].Code));
            // One definition referencing the tag raises its ReferenceCount to 1.
            Assert.Equal(1, (await client.GetSingleAddressTagResult(new GetSingleAddressTagArgs("B1", "temp"))).ReferenceCount);

            // The update is keyed by ids[0]. It moves the address from 200 to 201 and the
            // condition to Gte 80, while Code stays 1, as the read below shows.
            var update = new UpdateAlarmDefinitionV2(ids[0], "hotter", "plc1", 1, DataType.Int16, 0, DataWidth.Word, "D", 201, 0, 0, "ops",
                AlarmConditionType.Gte, 80m, AlarmConditionCombineMethod.None, "hotter!", "memo");
            await client.UpdateAlarmDefinitionV2(new UpdateAlarmDefArgsV2(new[] { update }, "B1"));
            var some = await client.GetSomeAlarmDefinitionDtosV2(new GetSomeAlarmArgsV2(new[] { ids[0] }, "B1"));
            Assert.Equal(("hotter", 201, 80m, 1), some.Select(a => (a.Name, a.MainAddress, a.Operand1, a.Code)).Single());

            // Removing ids[1] leaves only the renamed definition.
            await client.RemoveAlarmDefinitionV2(new RemoveAlarmDefArgsV2(new[] { ids[1] }, "B1"));
            Assert.Equal(new[] { "hotter" }, (await client.GetAllAlarmDefinitionsV2(new BoxArgs("B1"))).Select(a => a.Name));
            var missingTag = new AddAlarmDefinitionV2("x", "no-such-tag", null, AlarmConditionType.Eq, 1m, AlarmConditionCombineMethod.None, "x", "");
            // An unknown tag name fails the whole add request.
            var error = await Assert.ThrowsAsync<HttpRequestException>(() => client.AddAlarmDefinitionV2(new AddAlarmDefArgsV2(new[] { missingTag }, "B1")));
            Assert.Equal("The address tag 'no-such-tag' was not found.", error.Message);
            // An unknown alarm group is refused in the same way.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.AddAlarmDefinitionV2(new AddAlarmDefArgsV2(new[] { Points.Alarm("y", "no-group") }, "B1")));
        }

        [Fact]
        public async Task EventsAreQueriedByEitherShapeAndConfirmed()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // As asserted below, 'hot' gets code 1 and message 'hot!', and 'cold' gets code 2.
            var ids = await client.AddAlarmDefinitionV2(new AddAlarmDefArgsV2(new[] { Points.Alarm("hot"), Points.Alarm("cold") }, "B1"));
            // Events in milliseconds: hot triggers at 1000, cold at 2000, hot recovers at 3000 and
            // triggers again at 9000.
            await cloud.Feed("boxes/B1/alarms", $"[{{\"id\":{ids[0]},\"action\":\"Trigger\",\"value\":90,\"t\":1000}},{{\"id\":{ids[1]},\"action\":\"Trigger\",\"value\":-1,\"t\":2000}},"
                + $"{{\"id\":{ids[0]},\"action\":\"Recover\",\"value\":40,\"t\":3000}},{{\"id\":{ids[0]},\"action\":\"Trigger\",\"value\":95,\"t\":9000}}]");

            // The 0 to 5 s window for name 'hot' drops the 9000 ms trigger and every cold event.
            // Results come newest first, so the 3000 ms recover precedes the 1000 ms trigger.
            var hot = await client.GetAlarmEvents(new AlarmEventQuery("B1", Epoch, Epoch.AddSeconds(5), 10, "hot"));
            Assert.Equal(new[] { (3000.0, AlarmAction.Recover, 40L), (1000.0, AlarmAction.Trigger, 90L) },
                hot.Select(e => ((e.Timestamp - Epoch).TotalMilliseconds, e.Action, Convert.ToInt64(e.Value))));
            Assert.All(hot, e => Assert.Equal((ids[0], "1", "hot!"), (e.AlarmId, e.Code, e.Message)));
            // Local-time bounds select the same instants as UTC ones, so a 2 to 5 s window keeps
            // only the 3000 ms recover.
            var local = await client.GetAlarmEvents(new AlarmEventQuery("B1", Epoch.AddSeconds(2).ToLocalTime(), Epoch.AddSeconds(5).ToLocalTime(), 10, "hot"));
            Assert.Equal(AlarmAction.Recover, Assert.Single(local).Action);
            // Code "2" selects cold's single event, set here through the object-initializer form.
            Assert.Single(await client.GetAlarmEvents(new AlarmEventQuery { BoxNo = "B1", BeginTime = Epoch, EndTime = Epoch.AddSeconds(5), Code = "2" }));
            // With no name filter the 0 to 10 s window holds four events, and a limit of 1 returns
            // one of them.
            Assert.Single(await client.GetAlarmEvents(new AlarmEventQuery("B1", Epoch, Epoch.AddSeconds(10), 1)));

            // GetAlarmEvents2 filters by a list of alarm ids; passing null ids, as done further
            // down, returns events of every alarm.
            var byId = await client.GetAlarmEvents2(new AlarmEventQuery2("B1", new[] { ids[1] }, Epoch, Epoch.AddSeconds(10)));
            Assert.Equal(("cold", -1L), byId.Select(e => (e.Name, Convert.ToInt64(e.Value))).Single());

            // Hot's last event was the 9000 ms trigger, so confirming it adds Confirmed to
            // Triggered and logs a Confirm event.
            await client.ConfirmAlarm(new AlarmConfirmArgs("B1", ids[0]));
            var monitor = await client.GetAlarmMonitorDefintions(new BoxArgs("B1"));
            Assert.Equal((AlarmState.Triggered | AlarmState.Confirmed, 95L), (monitor[0].AlarmState, Convert.ToInt64(monitor[0].ValueOnLastEvent)));
            // The last trigger is 9 s and the last recover 3 s after the epoch. The nullable times
            // are compared in UTC.
            Assert.Equal((Epoch.AddSeconds(9), Epoch.AddSeconds(3)), (monitor[0].LastTriggeredTime?.ToUniversalTime(), monitor[0].LastRecoveredTime?.ToUniversalTime()));
            Assert.Equal((AlarmState.Triggered, 200, DataWidth.Word), (monitor[1].AlarmState, monitor[1].DataSource.MainAddress, monitor[1].DataSource.RegisterWidth));
            // The end bound lies past the current time so that the Confirm event falls inside the
            // window.
            Assert.Contains(await client.GetAlarmEvents2(new AlarmEventQuery2("B1", null, Epoch, DateTime.UtcNow.AddMinutes(1))), e => e.Action == AlarmAction.Confirm);

            // Cold recovers in an event with no 't' field. Confirming an alarm that is not
            // triggered is refused.
            await cloud.Feed("boxes/B1/alarms", $"[{{\"id\":{ids[1]},\"action\":\"Recover\",\"value\":5}}]");
            var notTriggered = await Assert.ThrowsAsync<HttpRequestException>(() => client.ConfirmAlarm(new AlarmConfirmArgs("B1", ids[1])));
            Assert.Equal("The alarm is not triggered.", notTriggered.Message);
        }

        [Fact]
        public async Task GroupsAndContactsRoundTrip()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            // Ann is added before Bob, and contacts[0] and contacts[1] are used as those two
            // below.
            await client.AddAlarmContactV2(new AddAlarmContactArgs { Name = "Ann", Cellphone = "100", NoticeType = NoticeType.Sms, Enabled = true });
            await client.AddAlarmContactV2(new AddAlarmContactArgs { Name = "Bob", Email = "bob@example.org", NoticeType = NoticeType.Voice });
            var contacts = await client.GetAlarmContactsV2();
            await client.UpdateAlarmContactV2(new UpdateAlarmContactArgs { Uid = contacts[0].Uid, Name = "Anna", Cellphone = "101", NoticeType = NoticeType.SmsVoice, Enabled = true });

            // The group starts with both contacts.
            await client.AddBoxAlarmGroupV2(new AddBoxAlarmGroupArgs { BoxNo = "B1", AlarmGroupName = "ops", AlarmGroupMemo = "m", ContactUids = contacts.Select(k => k.Uid).ToList() });
            var group = Assert.Single(await client.GetBoxAlarmGroupsV2(new BoxArgs("B1")));
            // The group's contacts reflect Ann's update, and Bob has no cellphone.
            Assert.Equal(new[] { ("Anna", "101", NoticeType.SmsVoice), ("Bob", null, NoticeType.Voice) }, group.Contacts.Select(k => (k.Name, k.Cellphone, k.NoticeType)));

            // The group is renamed to 'night' and keeps only Bob.
            await client.UpdateBoxAlarmGroupV2(new UpdateBoxAlarmGroupArgs { BoxNo = "B1", AlarmGroupUid = group.Uid, AlarmGroupName = "night", ContactUids = new[] { contacts[1].Uid } });
            await client.AddAlarmDefinitionV2(new AddAlarmDefArgsV2(new[] { Points.Alarm("hot", "night") }, "B1"));
            // A definition now uses the group, so removing the group fails.
            var inUse = await Assert.ThrowsAsync<HttpRequestException>(() => client.RemoveBoxAlarmGroupV2(new RemoveBoxAlarmGroupArgs { BoxNo = "B1", AlarmGroupUid = group.Uid }));
            Assert.Equal("The alarm group is used by alarm definitions.", inUse.Message);

            // Removing Bob also drops him from the group, leaving it empty.
            await client.RemoveAlarmContactV2(new RemoveAlarmContactArgs { Uid = contacts[1].Uid });
            group = Assert.Single(await client.GetBoxAlarmGroupsV2(new BoxArgs("B1")));
            Assert.Equal(("night", 0), (group.Name, group.Contacts.Count));
            Assert.Equal(new[] { "Anna" }, (await client.GetAlarmContactsV2()).Select(k => k.Name));
            // An unknown contact uid is refused.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.AddBoxAlarmGroupV2(new AddBoxAlarmGroupArgs { BoxNo = "B1", AlarmGroupName = "x", ContactUids = new[] { 999L } }));
        }
    }
}
