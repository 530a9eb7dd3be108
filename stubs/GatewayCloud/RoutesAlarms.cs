// Stand-in for the gateway cloud (see Program.cs): alarm definitions, events, groups and contacts.
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json.Linq;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        private static void MapAlarms(WebApplication app)
        {
            Box(app, "POST", "alarm/defs", c => c.Read<AddAlarmDefArgsV2>().AddAlarms.Select(add =>
            {
                var alarm = AlarmFrom(c.Box, add, add.UseAddressType, add.AddressTagName);
                alarm.Id = c.Store.NextId();
                alarm.Code = c.Box.Alarms.Select(a => a.Code).DefaultIfEmpty(0).Max() + 1;
                c.Box.Alarms.Add(alarm);
                return alarm.Id;
            }).ToList());
            Box(app, "PUT", "alarm/defs", c =>
            {
                foreach (var update in c.Read<UpdateAlarmDefArgsV2>().UpdateAlarms)
                {
                    var old = Alarm(c.Box, update.Id);
                    var alarm = AlarmFrom(c.Box, update, update.UseAddressType, update.AddressTagName);
                    (alarm.Id, alarm.Code) = (old.Id, old.Code);
                    alarm.AlarmGroup = update.GroupId == 0 && string.IsNullOrEmpty(update.GroupName) ? old.AlarmGroup : alarm.AlarmGroup;
                    c.Box.Alarms[c.Box.Alarms.IndexOf(old)] = alarm;
                }
                return null;
            });
            Box(app, "DELETE", "alarm/defs", c =>
            {
                foreach (var id in c.Read<RemoveAlarmDefArgsV2>().Ids)
                {
                    c.Box.Alarms.Remove(Alarm(c.Box, id));
                }
                return null;
            });
            Box(app, "GET", "alarm/defs", c => c.Box.Alarms);
            Box(app, "POST", "alarm/defs/some", c =>
            {
                var ids = c.Read<GetSomeAlarmArgsV2>().Ids ?? new List<long>();
                return c.Box.Alarms.Where(a => ids.Contains(a.Id)).ToList();
            });
            Box(app, "GET", "alarm/monitor", c => c.Box.Alarms.Select(a =>
            {
                var events = c.Box.AlarmEvents.Where(e => e.AlarmId == a.Id).OrderBy(e => e.Timestamp).ToList();
                var group = a.AlarmGroup == null ? null : c.Box.AlarmGroups.FirstOrDefault(g => g.Uid == a.AlarmGroup.Id);
                return new AlarmMonitorDefinition
                {
                    Uid = a.Id, Code = a.Code, Name = a.Name, Condition1 = a.Condition1, Condition2 = a.Condition2, Operand1 = a.Operand1, Operand2 = a.Operand2,
                    ConditionCombineMethod = a.ConditionCombineMethod, AlarmMessage = a.AlarmMessage, Memo = a.Memo, DataType = a.DataType,
                    AlarmGroup = group == null ? null : new AlarmGroup { Uid = group.Uid, Name = group.Name, Memo = group.Memo },
                    AlarmState = AlarmStateOf(events),
                    LastTriggeredTime = events.LastOrDefault(e => e.Action == AlarmAction.Trigger)?.Timestamp,
                    LastRecoveredTime = events.LastOrDefault(e => e.Action == AlarmAction.Recover)?.Timestamp,
                    ValueOnLastEvent = events.LastOrDefault()?.Value,
                    DataSource = new DataSourceV1
                    {
                        RegisterWidth = a.IoWidth, RegisterId = a.RegId, MainAddress = a.MainAddress, SubAddress = a.SubAddress, SubIndex = a.SubIndex, StationNo = a.StationNo,
                    },
                };
            }).ToList());

            Box(app, "POST", "alarm/events", c =>
            {
                var query = c.Read<AlarmEventQuery>();
                return AlarmEvents(c.Box, query.BeginTime, query.EndTime, query.Limit,
                    e => (query.Name == null || e.Name == query.Name) && (query.Code == null || e.Code == query.Code));
            });
            Box(app, "POST", "alarm/events2", c =>
            {
                var query = c.Read<AlarmEventQuery2>();
                return AlarmEvents(c.Box, query.BeginTime, query.EndTime, query.Limit, e => query.Ids == null || query.Ids.Count == 0 || query.Ids.Contains(e.AlarmId));
            });
            Box(app, "POST", "alarm/confirm", c =>
            {
                var alarm = Alarm(c.Box, c.Read<AlarmConfirmArgs>().AlarmUid);
                var events = c.Box.AlarmEvents.Where(e => e.AlarmId == alarm.Id).OrderBy(e => e.Timestamp).ToList();
                if (!AlarmStateOf(events).HasFlag(AlarmState.Triggered))
                {
                    throw Refused("The alarm is not triggered.");
                }
                AddAlarmEvents(c, new[] { (alarm, AlarmAction.Confirm, events.Last().Value, DateTime.UtcNow) });
                return null;
            });
            Stub(app, "boxes/{boxNo}/alarms", c =>
            {
                AddAlarmEvents(c, ((JArray)c.Body).Select(e => (Alarm(c.Box, (long)e["id"]), e["action"].ToObject<AlarmAction>(), e["value"]?.ToObject<object>(),
                    e["t"] == null ? DateTime.UtcNow : ((long)e["t"]).FromJsEpoch())).ToList());
                return null;
            });

            Box(app, "GET", "alarm/groups", c => c.Box.AlarmGroups);
            Box(app, "POST", "alarm/groups", c =>
            {
                var args = c.Read<AddBoxAlarmGroupArgs>();
                if (string.IsNullOrEmpty(args.AlarmGroupName) || c.Box.AlarmGroups.Any(g => g.Name == args.AlarmGroupName))
                {
                    throw Refused("An alarm group needs a name of its own.");
                }
                c.Box.AlarmGroups.Add(new BoxAlarmGroupDto
                {
                    Uid = c.Store.NextId(), Name = args.AlarmGroupName, Memo = args.AlarmGroupMemo, Contacts = Contacts(c.Store, args.ContactUids),
                });
                return null;
            });
            Box(app, "PUT", "alarm/groups", c =>
            {
                var args = c.Read<UpdateBoxAlarmGroupArgs>();
                var group = AlarmGroup(c.Box, args.AlarmGroupUid, null);
                (group.Name, group.Memo, group.Contacts) = (args.AlarmGroupName, args.AlarmGroupMemo, Contacts(c.Store, args.ContactUids));
                c.Box.Alarms.Where(a => a.AlarmGroup?.Id == group.Uid).ToList().ForEach(a => a.AlarmGroup.Name = group.Name);
                return null;
            });
            Box(app, "DELETE", "alarm/groups/{id:long}", c =>
            {
                var group = AlarmGroup(c.Box, c.RouteId(), null);
                if (c.Box.Alarms.Any(a => a.AlarmGroup?.Id == group.Uid))
                {
                    throw Refused("The alarm group is used by alarm definitions.");
                }
                c.Box.AlarmGroups.Remove(group);
                return null;
            });

            Api(app, "GET", "alarm/contacts", c => c.Store.Contacts);
            Api(app, "POST", "alarm/contacts", c =>
            {
                var contact = CloudStore.Copy<AlarmContactDto>(c.Read<AddAlarmContactArgs>());
                contact.Uid = c.Store.NextId();
                c.Store.Contacts.Add(contact);
                return null;
            });
            Api(app, "PUT", "alarm/contacts", c =>
            {
                var args = c.Read<UpdateAlarmContactArgs>();
                var contact = Contacts(c.Store, new[] { args.Uid }).Single();
                (contact.Name, contact.Cellphone, contact.NoticeType, contact.Email, contact.Enabled) = (args.Name, args.Cellphone, args.NoticeType, args.Email, args.Enabled);
                return null;
            });
            Api(app, "DELETE", "alarm/contacts/{id:long}", c =>
            {
                var contact = Contacts(c.Store, new[] { c.RouteId() }).Single();
                c.Store.Contacts.Remove(contact);
                c.Store.Boxes.SelectMany(b => b.AlarmGroups).ToList().ForEach(g => g.Contacts.Remove(contact));
                return null;
            });
        }

        private static AlarmDefintitionDtoV2 Alarm(BoxRecord box, long id)
        {
            return box.Alarms.FirstOrDefault(a => a.Id == id) ?? throw NotFound($"alarm definition '{id}'");
        }

        private static BoxAlarmGroupDto AlarmGroup(BoxRecord box, long id, string name)
        {
            return box.AlarmGroups.FirstOrDefault(g => id != 0 ? g.Uid == id : g.Name == name) ?? throw NotFound("alarm group");
        }

        /// <summary>A stored alarm definition from an add or update, with its group and, for the tag form, its tag.</summary>
        private static AlarmDefintitionDtoV2 AlarmFrom(BoxRecord box, AlarmDefinitionDtoV2 source, UseAddressType addressType, string tagName)
        {
            var alarm = CloudStore.Copy<AlarmDefintitionDtoV2>(source);
            if (source.GroupId != 0 || !string.IsNullOrEmpty(source.GroupName))
            {
                var group = AlarmGroup(box, source.GroupId, source.GroupName);
                alarm.AlarmGroup = new AlarmGroupDtoV2 { Id = group.Uid, Name = group.Name };
            }
            if (addressType == UseAddressType.UseAddressTag)
            {
                ApplyTag(box, alarm, tagName);
            }
            return alarm;
        }

        private static IList<AlarmContactDto> Contacts(CloudStore store, IEnumerable<long> uids)
        {
            return (uids ?? Array.Empty<long>()).Select(uid => store.Contacts.FirstOrDefault(k => k.Uid == uid) ?? throw NotFound($"alarm contact '{uid}'")).ToList();
        }

        /// <summary>An alarm's state after its events in time order.</summary>
        private static AlarmState AlarmStateOf(IEnumerable<AlarmEvent> events)
        {
            var state = AlarmState.Unknown;
            foreach (var e in events)
            {
                state = e.Action switch
                {
                    AlarmAction.Trigger => AlarmState.Triggered,
                    AlarmAction.Confirm => state | AlarmState.Confirmed,
                    AlarmAction.Recover => (state & AlarmState.Confirmed) | AlarmState.Recovered,
                    _ => state,
                };
            }
            return state;
        }

        /// <summary>Events from begin to end (compared in UTC), newest first, at most limit of them where a limit is given.</summary>
        private static List<AlarmEvent> AlarmEvents(BoxRecord box, DateTime begin, DateTime end, int limit, Func<AlarmEvent, bool> filter)
        {
            (begin, end) = (begin.ToUniversalTime(), end.ToUniversalTime());
            var events = box.AlarmEvents.Where(e => e.Timestamp >= begin && e.Timestamp <= end && filter(e)).OrderByDescending(e => e.Timestamp);
            return (limit > 0 ? events.Take(limit) : events).ToList();
        }

        /// <summary>Keeps alarm events and pushes each action's events as one list.</summary>
        private static void AddAlarmEvents(Call c, IList<(AlarmDefintitionDtoV2 Alarm, AlarmAction Action, object Value, DateTime Time)> events)
        {
            foreach (var (alarm, action, value, time) in events)
            {
                c.Box.AlarmEvents.Add(new AlarmEvent
                {
                    Timestamp = time, AlarmId = alarm.Id, Action = action, Code = alarm.Code.ToString(), Name = alarm.Name, Message = alarm.AlarmMessage, Value = value,
                });
            }
            foreach (var (action, name) in new[] { (AlarmAction.Trigger, "alarmTriggered"), (AlarmAction.Confirm, "alarmConfirmed"), (AlarmAction.Recover, "alarmRecovered") })
            {
                var pushed = events.Where(e => e.Action == action).Select(e => new AlarmTriggerDefinitionArgs
                {
                    BoxNo = c.Box.BoxNo, BoxId = c.Box.Id, Uid = e.Alarm.Id, Value = e.Value, Name = e.Alarm.Name, Message = e.Alarm.AlarmMessage, Timestamp = e.Time,
                }).ToList();
                if (pushed.Count > 0)
                {
                    c.PushBox(name, pushed);
                }
            }
        }
    }
}
