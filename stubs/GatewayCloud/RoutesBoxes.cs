// Stand-in for the gateway cloud (see Program.cs): boxes, box groups and what a box reports of itself.
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Entity;
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json.Linq;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        private static void MapBoxes(WebApplication app)
        {
            Api(app, "GET", "boxgroups", c => c.Store.Groups.Select(g => GroupDto(c.Store, g)).ToList());
            Api(app, "GET", "boxgroup/{id:long}", c => GroupDto(c.Store, GroupById(c.Store, c.RouteId())));
            Api(app, "POST", "boxgroup", c => AddGroup(c.Store, c.Read<AddBoxGroupArgs>().Name));
            Api(app, "PUT", "boxgroup/{id:long}", c =>
            {
                GroupById(c.Store, c.RouteId()).Name = c.Read<UpdateBoxGroupArgs>().Name;
                return null;
            });
            Api(app, "DELETE", "boxgroup/{id:long}", c =>
            {
                var group = GroupById(c.Store, c.RouteId());
                if (c.Store.Boxes.Any(b => b.GroupId == group.Id))
                {
                    throw Refused("The box group still holds boxes.");
                }
                c.Store.Groups.Remove(group);
                return null;
            });
            Api(app, "POST", "box/changegroup", c =>
            {
                var args = c.Read<ChangeBoxGroupArgs>();
                BoxByNo(c.Store, args.BoxNo).GroupId = GroupById(c.Store, args.GroupId).Id;
                return null;
            });

            Api(app, "POST", "box/reg", c =>
            {
                var args = c.Read<RegisterBoxArgs>();
                return Register(c, args.BoxNo, args.Alias, GroupFor(c.Store, args.BoxGroupId, args.GroupName)).Id;
            });
            Api(app, "POST", "box/batch", c =>
            {
                foreach (var box in c.Read<BatchBoxListArgs>().BatchBoxes)
                {
                    Register(c, box.BoxNo, box.Alias, GroupFor(c.Store, 0, box.GroupName));
                }
                return null;
            });
            Api(app, "PUT", "box", c =>
            {
                var args = c.Read<UpdateBoxArgs>();
                BoxByNo(c.Store, args.BoxNo).Alias = args.Alias;
                return null;
            });
            Api(app, "PUT", "box/alias", c =>
            {
                var args = c.Read<UpdateBoxArgsV2>();
                var box = BoxByNo(c.Store, args.BoxNo);
                box.Alias = args.Alias;
                if (!string.IsNullOrEmpty(args.GroupName))
                {
                    box.GroupId = GroupFor(c.Store, 0, args.GroupName).Id;
                }
                return null;
            });
            Api(app, "POST", "box/unreg", c =>
            {
                c.Store.Boxes.Remove(BoxByNo(c.Store, c.Read<UnregisterBoxArgs>().BoxNo));
                return null;
            });
            Api(app, "POST", "box/owner", c =>
            {
                var args = c.Read<ChangeBoxOwnerArgsV2>();
                var box = BoxByNo(c.Store, args.BoxNo);
                box.Owned = args.TargetUserName == c.Http.RequestServices.GetRequiredService<IConfiguration>()["Account:UserName"];
                return null;
            });
            Api(app, "POST", "box/locations", c =>
            {
                var boxNos = c.Read<GetLocationArgs>().BoxNos ?? new List<string>();
                return c.Store.Boxes.Where(b => boxNos.Contains(b.BoxNo) && b.Location != null).Select(b => b.Location).ToList();
            });
            Api(app, "GET", "box/belongs", c => c.Store.FindBox(c.Query("boxNo"))?.Owned == true);
            Api(app, "GET", "box/statelog", c =>
            {
                var box = BoxByNo(c.Store, c.Query("boxNo"));
                var start = long.Parse(c.Query("start")).FromJsEpoch();
                var end = long.Parse(c.Query("end")).FromJsEpoch();
                return box.StateLog.Where(l => l.Timestamp >= start && l.Timestamp <= end).Take(int.Parse(c.Query("limit"))).ToList();
            });

            Box(app, "POST", "reboot", c => null);
            Box(app, "GET", "boxtype", c => c.Box.BoxType);

            Stub(app, "boxes/{boxNo}/location", c =>
            {
                var location = c.Read<BoxLocation>();
                location.BoxId = c.Box.Id;
                location.BoxNo = c.Box.BoxNo;
                c.Box.Location = location;
                c.PushBox("boxLocationChanged", location);
                return null;
            });
            Stub(app, "state", c =>
            {
                var items = (JArray)c.Body;
                foreach (JObject item in items)
                {
                    var box = BoxByNo(c.Store, (string)item["boxNo"]);
                    box.State = item["state"].ToObject<BoxConnectionState>();
                    box.Network = item["net"]?.ToObject<NetworkTypes>() ?? box.Network;
                    box.BoxType = item["boxType"]?.ToObject<BoxTypes>() ?? box.BoxType;
                    var time = item["t"] == null ? DateTime.UtcNow : ((long)item["t"]).FromJsEpoch();
                    var boxEvent = item["s"]?.ToObject<BoxEvent>() ?? (box.State == BoxConnectionState.Connected ? BoxEvent.Connected : BoxEvent.Disconnected);
                    box.StateLog.Add(new BoxStateLog { Timestamp = time, BoxNo = box.BoxNo, BoxId = box.Id, BoxEvent = boxEvent });
                    item["id"] = box.Id;
                }
                c.PushMain("boxConnectionStateChanged", items);
                return null;
            });
        }

        private static BoxGroupDto GroupDto(CloudStore store, BoxGroupEntity group)
        {
            return new BoxGroupDto
            {
                Id = group.Id,
                Name = group.Name,
                BoxRegs = store.Boxes.Where(b => b.GroupId == group.Id).Select(b => new BoxRegistrationDto
                {
                    Id = b.Id,
                    Alias = b.Alias,
                    BoxId = b.Id,
                    Owned = b.Owned,
                    Box = new BoxDto
                    {
                        Id = b.Id,
                        BoxNo = b.BoxNo,
                        BoxType = b.BoxType,
                        ConnectionState = b.State,
                        CommServer = b.Server,
                        NetworkType = b.Network,
                    },
                }).ToList(),
            };
        }

        private static BoxGroupEntity GroupById(CloudStore store, long id)
        {
            return store.Groups.FirstOrDefault(g => g.Id == id) ?? throw NotFound("box group");
        }

        private static long AddGroup(CloudStore store, string name)
        {
            if (string.IsNullOrEmpty(name) || store.Groups.Any(g => g.Name == name))
            {
                throw Refused("A box group needs a name of its own.");
            }
            var group = new BoxGroupEntity { Id = store.NextId(), Name = name };
            store.Groups.Add(group);
            return group.Id;
        }

        /// <summary>The group a registration names: by id, else by name (made when missing).</summary>
        private static BoxGroupEntity GroupFor(CloudStore store, long id, string name)
        {
            if (id != 0)
            {
                return GroupById(store, id);
            }
            if (string.IsNullOrEmpty(name))
            {
                throw Refused("A box group is required.");
            }
            return store.Groups.FirstOrDefault(g => g.Name == name) ?? GroupById(store, AddGroup(store, name));
        }

        private static BoxRecord BoxByNo(CloudStore store, string boxNo)
        {
            return store.FindBox(boxNo) ?? throw NotFound("box");
        }

        private static BoxRecord Register(Call c, string boxNo, string alias, BoxGroupEntity group)
        {
            if (string.IsNullOrEmpty(boxNo) || c.Store.FindBox(boxNo) != null)
            {
                throw Refused($"The box '{boxNo}' is already registered or has no number.");
            }
            var box = new BoxRecord
            {
                Id = c.Store.NextId(),
                BoxNo = boxNo,
                Alias = alias,
                GroupId = group.Id,
                Server = new CommServer { ApiBaseUrl = c.Self + "/", SignalrUrl = c.Self + "/hubs/box" },
            };
            c.Store.Boxes.Add(box);
            return box;
        }
    }
}
