// Stand-in for the gateway cloud (see Program.cs): data monitor groups and points, values, which
// points are pushed, multi-box writes and batch control groups.
using System.Globalization;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json.Linq;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        private static void MapDataMonitor(WebApplication app)
        {
            Box(app, "POST", "dmongroup", c =>
            {
                var name = c.Read<AddDataMonitorGroupArgs>().Name;
                if (string.IsNullOrEmpty(name) || c.Box.DmonGroups.Any(g => g.Name == name))
                {
                    throw Refused("A data monitor group needs a name of its own.");
                }
                var group = new BoxDMonGroupsDtoV2 { Id = c.Store.NextId(), Name = name };
                c.Box.DmonGroups.Add(group);
                return group.Id;
            });
            Box(app, "PUT", "dmongroup/{id:long}", c =>
            {
                var group = DmonGroup(c.Box, c.RouteId(), null);
                group.Name = c.Read<UpdateDataMonitorGroupArgs>().Name;
                foreach (var point in group.Items)
                {
                    point.GroupName = group.Name;
                }
                return null;
            });
            Box(app, "DELETE", "dmongroup/{id:long}", c =>
            {
                var group = DmonGroup(c.Box, c.RouteId(), null);
                RemovePoints(c.Box, group.Items.Select(p => p.Id).ToList());
                c.Box.DmonGroups.Remove(group);
                return null;
            });

            Box(app, "POST", "dmon", c => c.Read<AddDmonsArgsV2>().AddDmons.Select(add =>
            {
                var point = PointFrom(c.Box, add, add.UseAddressType, add.AddressTagName);
                point.Id = c.Store.NextId();
                var group = DmonGroup(c.Box, add.GroupId, add.GroupName);
                if (group.Items.Any(p => p.Name == point.Name))
                {
                    throw Refused($"The group already has a point named '{point.Name}'.");
                }
                Place(point, group);
                return point.Id;
            }).ToList());
            Box(app, "PUT", "dmon", c =>
            {
                foreach (var update in c.Read<UpdateDmonArgsV2>().UpdateDmonList)
                {
                    var old = Point(c.Box, update.Id, null, null);
                    var group = update.GroupId == 0 && string.IsNullOrEmpty(update.GroupName)
                        ? DmonGroup(c.Box, old.GroupId, null)
                        : DmonGroup(c.Box, update.GroupId, update.GroupName);
                    var point = PointFrom(c.Box, update, update.UseAddressType, update.AddressTagName);
                    point.Id = old.Id;
                    c.Box.DmonGroups.ForEach(g => g.Items.Remove(old));
                    Place(point, group);
                }
                return null;
            });
            Box(app, "DELETE", "dmon", c =>
            {
                var ids = c.Read<RemoveDataMonDefArgsV2>().Ids;
                ids.ToList().ForEach(id => Point(c.Box, id, null, null));
                RemovePoints(c.Box, ids);
                return null;
            });
            Box(app, "GET", "dmon/groups", c => c.Box.DmonGroups);
            Box(app, "POST", "dmon/some", c =>
            {
                var ids = c.Read<GetSomeDmonItemsArgsV2>().Ids ?? new List<long>();
                return c.Box.Dmons.Where(p => ids.Contains(p.Id)).ToList();
            });
            Box(app, "GET", "dmon/{id:long}/datasource", c =>
            {
                var p = Point(c.Box, c.RouteId(), null, null);
                var key = string.Join("|", p.DevAlias, p.StationNo, p.RegId, p.RegName, p.MainAddress, p.SubAddress, p.SubIndex, p.DataType);
                if (!c.Box.DataSources.Contains(key))
                {
                    c.Box.DataSources.Add(key);
                }
                return c.Box.DataSources.IndexOf(key) + 1;
            });

            Box(app, "POST", "dmon/value", c =>
            {
                var args = c.Read<DataMonitorWriteValueArgsV2>();
                var point = Writable(Point(c.Box, args.DataMonitorUid, args.DataMonitorName, args.DataMonitorGroupName));
                PushValues(c, new[] { SetValue(c.Box, point, Parse(point, args.Value, args.Type)) });
                return null;
            });
            Box(app, "POST", "dmon/bits", c =>
            {
                var args = (JObject)c.Body;
                var point = Writable(Point(c.Box, (long?)args["id"] ?? 0, (string)args["name"], (string)args["gname"]));
                var word = c.Box.Values.TryGetValue(point.Id, out var entry) && entry.Value != null ? Convert.ToInt64(entry.Value, CultureInfo.InvariantCulture) : 0L;
                foreach (var bit in args["bvs"])
                {
                    var mask = 1L << (int)bit["i"];
                    word = (int)bit["v"] != 0 ? word | mask : word & ~mask;
                }
                PushValues(c, new[] { SetValue(c.Box, point, word) });
                return null;
            });
            Box(app, "POST", "dmon/values", c =>
            {
                var args = c.Read<GetDMonValueArgs>();
                var points = (args.Ids ?? new List<long>()).Select(id => Point(c.Box, id, null, null))
                    .Concat((args.Names ?? new List<string>()).Select(name => Point(c.Box, 0, name, null)))
                    .Concat((args.NamesWithGroup ?? new List<Tuple<string, string>>()).Select(n => Point(c.Box, 0, n.Item1, n.Item2)));
                return points.Select(p => c.Box.Values.TryGetValue(p.Id, out var entry) ? entry : new DMonEntry
                {
                    Id = p.Id, Name = p.Name, DataType = p.DataType, BoxId = c.Box.Id, BoxNo = c.Box.BoxNo, Status = DMonStatus.NoValue,
                }).ToList();
            });
            Box(app, "POST", "dmon/multiwrite", c =>
            {
                var input = c.Read<MultiWriteValueInput>();
                var result = new MultiWriteResult { RequestId = (int)c.Store.NextId(), BoxNo = c.Box.BoxNo };
                var changed = new List<DataMonitorValueChangedArgs>();
                var written = new List<MultiWriteDmonValueResultDto>();
                foreach (var item in input.Items)
                {
                    var point = FindPoint(c.Box, item.DmonId ?? 0, item.Name, item.GroupName);
                    var error = point == null ? "The data monitor point was not found." : point.Privilege == PrivilegeType.ReadOnly ? "The data monitor point is read-only." : ValueError(point, item.Value);
                    result.Details.Add(new MultiItemDetail(point?.Id ?? item.DmonId ?? 0, point?.GroupName ?? item.GroupName, point?.Name ?? item.Name,
                        error == null ? MultiResultFlag.Processing : MultiResultFlag.Error, error));
                    if (error == null)
                    {
                        changed.Add(SetValue(c.Box, point, Parse(point, item.Value)));
                        written.Add(WriteResult(c.Box, point, result.RequestId));
                    }
                }
                PushValues(c, changed);
                c.PushBox("multiWriteResultChanged", written);
                return result;
            });

            Box(app, "POST", "dmon/start", c =>
            {
                var points = Scope(c.Box, (JObject)c.Body);
                if ((bool?)c.Body["only"] == true)
                {
                    c.Box.Started.Clear();
                }
                c.Box.Started.UnionWith(points);
                return null;
            });
            Box(app, "POST", "dmon/stop", c =>
            {
                c.Box.Started.ExceptWith(Scope(c.Box, (JObject)c.Body));
                return null;
            });

            Api(app, "POST", "multiwrite", c =>
            {
                var requests = c.Read<List<MultiWriteValueRequest>>();
                var id = (int)c.Store.NextId();
                c.Store.MultiWrites[id] = new MultiWriteRecord { Requests = requests };
                return MultiWrite(c, id, requests);
            });
            Api(app, "POST", "multiwrite/again", c =>
            {
                var again = c.Read<MultiWriteValueAgainRequest>();
                var record = c.Store.MultiWrites.GetValueOrDefault(again.RequestId) ?? throw NotFound("multi-write request");
                return MultiWrite(c, again.RequestId, again.Requests ?? record.Requests);
            });
            Api(app, "GET", "multiwrite/{id:int}/log", c => (c.Store.MultiWrites.GetValueOrDefault((int)c.RouteId()) ?? throw NotFound("multi-write request")).Log);

            Api(app, "GET", "batchgroups", c => c.Store.BatchGroups.Select(b => b.Group).ToList());
            Api(app, "POST", "batchgroups/write", c =>
            {
                var request = c.Read<BatchControlWriteRequest>();
                var batch = BatchGroup(c.Store, request.Uid, request.Name);
                var batchId = c.Store.NextId();
                batch.LastValue = request.Value;
                batch.LastRecord.Clear();
                foreach (var box in c.Store.Boxes)
                {
                    foreach (var point in box.Dmons.Where(p => p.DataType == batch.Group.Type && p.Name.Contains(batch.Group.KeyCondition ?? "")).ToList())
                    {
                        var record = new BatchWriteValueResult
                        {
                            BatchUid = batchId, BoxNo = box.BoxNo, Alias = box.Alias, DmonGroupName = point.GroupName, DmonName = point.Name,
                            DmonUid = point.Id, RequestId = batchId, DataType = point.DataType,
                        };
                        batch.LastRecord.Add(record);
                        BatchWrite(c, box, point, record, batch.LastValue);
                    }
                }
                return null;
            });
            Api(app, "POST", "batchgroups/lastrecord", c =>
            {
                var request = c.Read<BatchWriteValueRecordRequest>();
                return BatchGroup(c.Store, request.Uid, request.Name).LastRecord;
            });
            Api(app, "POST", "batchgroups/writeagain", c =>
            {
                var uid = c.Read<BatchControlWriteSingleItemRequest>().Uid;
                var batch = c.Store.BatchGroups.FirstOrDefault(b => b.LastRecord.Any(r => r.DmonUid == uid)) ?? throw NotFound("batch control item");
                var record = batch.LastRecord.First(r => r.DmonUid == uid);
                var box = BoxByNo(c.Store, record.BoxNo);
                BatchWrite(c, box, Point(box, uid, null, null), record, batch.LastValue);
                return null;
            });

            Stub(app, "batchgroups", c =>
            {
                foreach (var group in c.Read<List<BatchControlGroupResult>>())
                {
                    group.Uid = group.Uid == 0 ? c.Store.NextId() : group.Uid;
                    c.Store.BatchGroups.Add(new BatchGroupRecord { Group = group });
                }
                return null;
            });
            Stub(app, "boxes/{boxNo}/values", c =>
            {
                PushValues(c, ((JArray)c.Body).Select(v =>
                {
                    var point = Point(c.Box, (long?)v["id"] ?? 0, (string)v["name"], (string)v["group"]);
                    return SetValue(c.Box, point, v["value"]?.ToObject<object>(), v["status"]?.ToObject<DMonStatus>() ?? DMonStatus.Normal);
                }).ToList());
                return null;
            });
            Stub(app, "boxes/{boxNo}/multiwrite", c =>
            {
                var results = c.Read<List<MultiWriteDmonValueResultDto>>();
                results.ForEach(r => (r.BoxId, r.BoxNo) = (c.Box.Id, c.Box.BoxNo));
                c.PushBox("multiWriteResultChanged", results);
                return null;
            });
        }

        private static BoxDMonGroupsDtoV2 DmonGroup(BoxRecord box, long id, string name)
        {
            return box.DmonGroups.FirstOrDefault(g => id != 0 ? g.Id == id : g.Name == name) ?? throw NotFound("data monitor group");
        }

        /// <summary>A point by id, else by name (within the group where one is given); null when there is none.</summary>
        private static DmonItemDtoV2 FindPoint(BoxRecord box, long id, string name, string group)
        {
            return box.Dmons.FirstOrDefault(p => id != 0 ? p.Id == id : p.Name == name && (string.IsNullOrEmpty(group) || p.GroupName == group));
        }

        private static DmonItemDtoV2 Point(BoxRecord box, long id, string name, string group)
        {
            return FindPoint(box, id, name, group) ?? throw NotFound($"data monitor point '{(id != 0 ? id.ToString() : name)}'");
        }

        private static DmonItemDtoV2 Writable(DmonItemDtoV2 point)
        {
            return point.Privilege == PrivilegeType.ReadOnly ? throw Refused("The data monitor point is read-only.") : point;
        }

        /// <summary>A stored point from an add or update; a tag-addressed one takes its address from the tag.</summary>
        private static DmonItemDtoV2 PointFrom(BoxRecord box, DMonDtoV2 source, UseAddressType addressType, string tagName)
        {
            var point = CloudStore.Copy<DmonItemDtoV2>(source);
            if (addressType == UseAddressType.UseAddressTag)
            {
                ApplyTag(box, point, tagName);
            }
            return point;
        }

        /// <summary>Points a data source at an address tag of the box and copies the tag's address.</summary>
        private static void ApplyTag(BoxRecord box, DataSourceDtoV2 source, string tagName)
        {
            var tag = box.AddressTags.FirstOrDefault(t => t.Name == tagName) ?? throw NotFound($"address tag '{tagName}'");
            source.DevAlias = tag.PlcAlias;
            source.StationNo = tag.StationNo;
            source.RegName = tag.RegName;
            source.MainAddress = tag.MainAddress;
            source.SubAddress = tag.SubAddress;
            source.SubIndex = tag.SubIndex;
            source.AddressDescription = tag.AddressDescription;
            var dto = CloudStore.Copy<AddressTagDto>(tag);
            switch (source)
            {
                case DMonDtoV2 point:
                    (point.TagName, point.AddressTag) = (tag.Name, dto);
                    break;
                case AlarmDefintitionDtoV2 alarm:
                    (alarm.TagName, alarm.AddressTag) = (tag.Name, dto);
                    break;
                case Contract.Entity.HdataChannel channel:
                    (channel.TagName, channel.AddressTag) = (tag.Name, dto);
                    break;
            }
        }

        private static void Place(DmonItemDtoV2 point, BoxDMonGroupsDtoV2 group)
        {
            point.GroupId = group.Id;
            point.GroupName = group.Name;
            group.Items.Add(point);
        }

        private static void RemovePoints(BoxRecord box, IList<long> ids)
        {
            box.DmonGroups.ForEach(g => g.Items = g.Items.Where(p => !ids.Contains(p.Id)).ToList());
            foreach (var id in ids)
            {
                box.Values.Remove(id);
                box.Started.Remove(id);
            }
        }

        /// <summary>A written value as the point keeps it: text for strings, else a number.</summary>
        private static object Parse(DmonItemDtoV2 point, object value, WriteValueType type = WriteValueType.AutoParse)
        {
            var text = (value == null ? JValue.CreateNull() : JToken.FromObject(value)).ToString();
            if (type == WriteValueType.String || point.DataType == DataType.String)
            {
                return text;
            }
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number)
                ? number
                : throw Refused("The value does not fit the point's data type.");
        }

        /// <summary>Why one item of a multi-item write is refused, or null when its value fits the point.</summary>
        private static string ValueError(DmonItemDtoV2 point, object value)
        {
            try
            {
                Parse(point, value);
                return null;
            }
            catch (BadHttpRequestException error)
            {
                return error.Message;
            }
        }

        /// <summary>Keeps a point's value; the change to push, or null when the point is not started.</summary>
        private static DataMonitorValueChangedArgs SetValue(BoxRecord box, DmonItemDtoV2 point, object value, DMonStatus status = DMonStatus.Normal)
        {
            var now = DateTime.UtcNow;
            box.Values[point.Id] = new DMonEntry
            {
                Id = point.Id, Name = point.Name, DataType = point.DataType, Value = value, Timestamp = now, BoxId = box.Id, BoxNo = box.BoxNo, Status = status,
            };
            return box.Started.Contains(point.Id) ? new DataMonitorValueChangedArgs
            {
                Uid = point.Id, Name = point.Name, GroupName = point.GroupName, Value = value, BoxId = box.Id, BoxNo = box.BoxNo, Status = status, Timestamp = now,
            } : null;
        }

        private static void PushValues(Call c, IEnumerable<DataMonitorValueChangedArgs> changes)
        {
            var pushed = changes.Where(v => v != null).ToList();
            if (pushed.Count > 0)
            {
                c.PushBox("dataMonitorValueChanged", pushed);
            }
        }

        private static MultiWriteDmonValueResultDto WriteResult(BoxRecord box, DmonItemDtoV2 point, long requestId)
        {
            var entry = box.Values[point.Id];
            return new MultiWriteDmonValueResultDto
            {
                BoxId = box.Id, BoxNo = box.BoxNo, DmonGroupName = point.GroupName, DmonName = point.Name, DmonUid = point.Id, RequestId = requestId,
                Status = WriteStatus.Success, DataType = point.DataType, Value = Convert.ToString(entry.Value, CultureInfo.InvariantCulture),
                DmonStatus = entry.Status, LastWriteTime = entry.Timestamp.JsEpochTime(), Time = entry.Timestamp,
            };
        }

        /// <summary>The points a start or stop names: by ids, names, names by group, group ids, or all.</summary>
        private static HashSet<long> Scope(BoxRecord box, JObject scope)
        {
            var points = new HashSet<long>();
            if ((bool?)scope["all"] == true)
            {
                points.UnionWith(box.Dmons.Select(p => p.Id));
            }
            foreach (var id in scope["ids"]?.ToObject<long[]>() ?? Array.Empty<long>())
            {
                points.Add(Point(box, id, null, null).Id);
            }
            foreach (var name in scope["names"]?.ToObject<string[]>() ?? Array.Empty<string>())
            {
                Point(box, 0, name, null);
                points.UnionWith(box.Dmons.Where(p => p.Name == name).Select(p => p.Id));
            }
            foreach (var group in scope["groupedNames"]?.ToObject<Dictionary<string, string[]>>() ?? new Dictionary<string, string[]>())
            {
                points.UnionWith(group.Value.Select(name => Point(box, 0, name, group.Key).Id));
            }
            foreach (var id in scope["groupIds"]?.ToObject<long[]>() ?? Array.Empty<long>())
            {
                points.UnionWith(DmonGroup(box, id, null).Items.Select(p => p.Id));
            }
            return points;
        }

        private static MultiBoxWriteValueResponse MultiWrite(Call c, int requestId, IList<MultiWriteValueRequest> requests)
        {
            var response = new MultiBoxWriteValueResponse { RequestId = requestId };
            var log = new List<MultiBoxWriteValueLogResponse>();
            foreach (var request in requests)
            {
                var box = c.Store.FindBox(request.BoxNo);
                var point = box == null ? null : FindPoint(box, 0, request.Name, request.DmonGroupName);
                var entry = new MultiBoxWriteValueLogResponse
                {
                    BoxNo = request.BoxNo, DmonGroupName = request.DmonGroupName, Name = request.Name, Value = request.Value, WriteStatus = WriteStatus.Failed, DMonStatus = DMonStatus.NoValue,
                };
                log.Add(entry);
                if (point == null)
                {
                    response.Errors.Add(new MultiParameterError
                    {
                        BoxNo = request.BoxNo, DmonGroupName = request.DmonGroupName, Name = request.Name,
                        MultiBoxErrorType = box == null ? MultiBoxErrorType.BoxNotFound : MultiBoxErrorType.DmonNotFound,
                    });
                    continue;
                }
                var status = WriteStatusOf(point, request.Value);
                if (status != WriteStatus.Success)
                {
                    entry.WriteStatus = status;
                    continue;
                }
                PushValues(c, new[] { SetValue(box, point, Parse(point, request.Value)) });
                c.PushBox("multiWriteResultChanged", new[] { WriteResult(box, point, requestId) });
                (entry.WriteStatus, entry.DMonStatus) = (WriteStatus.Success, DMonStatus.Normal);
            }
            c.Store.MultiWrites[requestId].Log = log;
            return response;
        }

        /// <summary>How a write of value to point ends: refused as read-only, refused as not fitting, or done.</summary>
        private static WriteStatus WriteStatusOf(DmonItemDtoV2 point, object value)
        {
            return point.Privilege == PrivilegeType.ReadOnly ? WriteStatus.DmonOnlyRead : ValueError(point, value) == null ? WriteStatus.Success : WriteStatus.DataTypeNotMatch;
        }

        private static BatchGroupRecord BatchGroup(CloudStore store, long uid, string name)
        {
            return store.BatchGroups.FirstOrDefault(b => uid != 0 ? b.Group.Uid == uid : b.Group.Name == name) ?? throw NotFound("batch control group");
        }

        private static void BatchWrite(Call c, BoxRecord box, DmonItemDtoV2 point, BatchWriteValueResult record, object value)
        {
            record.LastWriteTime = DateTime.UtcNow;
            record.Status = WriteStatusOf(point, value);
            if (record.Status == WriteStatus.Success)
            {
                PushValues(c, new[] { SetValue(box, point, Parse(point, value)) });
            }
            var entry = box.Values.GetValueOrDefault(point.Id);
            record.Value = entry == null ? null : Convert.ToString(entry.Value, CultureInfo.InvariantCulture);
            record.DmonStatus = entry?.Status ?? DMonStatus.NoValue;
        }
    }
}
