// Stand-in for the gateway cloud (see Program.cs): address tags, device tags, macro scripts and their execute plans.
using FBoxClientDriver.Contract;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        private static void MapTags(WebApplication app)
        {
            Box(app, "GET", "addrtags", c => c.Box.AddressTags.Select(t => Counted(c.Box, t)).ToList());
            Box(app, "GET", "addrtags/single", c => Counted(c.Box, AddressTag(c.Box, 0, c.Query("name"))));
            Box(app, "POST", "addrtags", c => c.Read<AddAddressTagArgs>().AddressTags.Select(add =>
            {
                if (c.Box.AddressTags.Any(t => t.Name == add.Name))
                {
                    throw Refused($"An address tag named '{add.Name}' exists.");
                }
                var tag = AddressTagFrom(c.Box, add);
                tag.Uid = c.Store.NextId();
                c.Box.AddressTags.Add(tag);
                return tag.Uid;
            }).ToList());
            Box(app, "PUT", "addrtags", c =>
            {
                foreach (var update in c.Read<UpdateAddressTagArgs>().UpdateAddressTags)
                {
                    var index = c.Box.AddressTags.IndexOf(AddressTag(c.Box, update.Uid, null));
                    c.Box.AddressTags[index] = AddressTagFrom(c.Box, update);
                }
                return null;
            });
            Box(app, "DELETE", "addrtags", c =>
            {
                foreach (var uid in c.Read<RemoveAddressTagArgs>().Uids)
                {
                    var tag = Counted(c.Box, AddressTag(c.Box, uid, null));
                    c.Box.AddressTags.Remove(tag.ReferenceCount == 0 ? tag : throw Refused($"The address tag '{tag.Name}' is in use."));
                }
                return null;
            });

            Box(app, "GET", "devicetags", c => c.Box.DeviceTags);
            Box(app, "POST", "devicetags", c => c.Read<AddDeviceTagArgs>().AddDeviceTagDtos.Select(add =>
            {
                var tag = DeviceTagFrom(c.Store, add.DeviceId, add.RegId);
                (tag.Uid, tag.Name, tag.RegisterWidth, tag.StationNo, tag.Status) = (c.Store.NextId(), add.Name, add.RegisterWidth, add.StationNo, DeviceTagStatus.UnSync);
                tag.Index = c.Box.DeviceTags.Select(t => t.Index).DefaultIfEmpty(-1).Max() + 1;
                c.Box.DeviceTags.Add(tag);
                return tag.Uid;
            }).ToList());
            Box(app, "PUT", "devicetags", c =>
            {
                foreach (var update in c.Read<UpdateDeviceTagArgs>().UpdateDeviceTagDtos)
                {
                    var old = DeviceTag(c.Box, update.Uid);
                    var tag = DeviceTagFrom(c.Store, update.DeviceId, update.RegId);
                    (tag.Uid, tag.Index, tag.Name, tag.RegisterWidth, tag.StationNo) = (old.Uid, old.Index, update.Name, update.RegisterWidth, update.StationNo);
                    tag.Status = old.Status == DeviceTagStatus.UnSync ? DeviceTagStatus.UnSync : DeviceTagStatus.Modified;
                    c.Box.DeviceTags[c.Box.DeviceTags.IndexOf(old)] = tag;
                }
                return null;
            });
            Box(app, "DELETE", "devicetags", c =>
            {
                foreach (var uid in c.Read<RemoveDeviceTagArgs>().Uids)
                {
                    c.Box.DeviceTags.Remove(DeviceTag(c.Box, uid));
                }
                return null;
            });
            Box(app, "POST", "devicetags/sync", c =>
            {
                c.Box.DeviceTags.ForEach(t => t.Status = DeviceTagStatus.Sync);
                return null;
            });
        }

        private static void MapMacros(WebApplication app)
        {
            Box(app, "GET", "macros", c => c.Box.Macros.Select(m => WithPlans(c.Box, m)).ToList());
            Box(app, "GET", "macros/{id:long}", c => WithPlans(c.Box, Macro(c.Box, c.RouteId())));
            Box(app, "POST", "macros", c =>
            {
                var args = c.Read<AddMacroScriptArgs>();
                if (c.Box.Macros.Any(m => m.Name == args.Name))
                {
                    throw Refused($"A macro script named '{args.Name}' exists.");
                }
                var macro = CloudStore.Copy<MacroScript>(args);
                (macro.Uid, macro.State) = (c.Store.NextId(), MacroScriptState.UnPublished);
                c.Box.Macros.Add(macro);
                return macro.Uid;
            });
            Box(app, "PUT", "macros", c =>
            {
                var args = c.Read<UpdateMacroScriptArgs>();
                var macro = Macro(c.Box, args.Uid);
                (macro.Name, macro.Description, macro.MacroVariables, macro.Script) = (args.Name, args.Description, args.MacroVariables, args.Script);
                macro.State = Edited(macro.State);
                return null;
            });
            Box(app, "DELETE", "macros/{id:long}", c =>
            {
                var macro = Macro(c.Box, c.RouteId());
                c.Box.Plans.RemoveAll(p => p.MacroScript.Uid == macro.Uid);
                c.Box.Macros.Remove(macro);
                return null;
            });
            Box(app, "DELETE", "macros/all", c =>
            {
                c.Box.Plans.Clear();
                c.Box.Macros.Clear();
                return null;
            });

            Box(app, "GET", "plans", c => c.Box.Plans);
            Box(app, "GET", "plans/{id:long}", c => Plan(c.Box, c.RouteId()));
            Box(app, "POST", "plans", c =>
            {
                var args = c.Read<AddExecutePlanArgs>();
                var plan = new MacroExecutePlan { Uid = c.Store.NextId(), State = MacroScriptState.UnPublished };
                SetPlan(c.Box, plan, args.Mode, args.MarcoScriptUid, args.MacroExecutionRule, args.Description);
                c.Box.Plans.Add(plan);
                return plan.Uid;
            });
            Box(app, "PUT", "plans", c =>
            {
                var args = c.Read<UpdateExecutePlanArgs>();
                var plan = Plan(c.Box, args.Uid);
                SetPlan(c.Box, plan, args.Mode, args.MarcoScriptUid, args.MacroExecutionRule, args.Description);
                plan.State = Edited(plan.State);
                return null;
            });
            Box(app, "DELETE", "plans", c =>
            {
                foreach (var uid in c.Read<RemoveExecutePlanArgs>().Uids)
                {
                    c.Box.Plans.Remove(Plan(c.Box, uid));
                }
                return null;
            });
            Box(app, "POST", "plans/sync", c =>
            {
                Publish(c.Box, c.Read<SyncMacroExecutePlanArgs>().Uids.Select(uid => Plan(c.Box, uid)).ToList());
                return null;
            });
            Box(app, "POST", "plans/syncall", c =>
            {
                Publish(c.Box, c.Box.Plans);
                return null;
            });
        }

        private static AddressTagResult AddressTag(BoxRecord box, long uid, string name)
        {
            return box.AddressTags.FirstOrDefault(t => uid != 0 ? t.Uid == uid : t.Name == name) ?? throw NotFound($"address tag '{(uid != 0 ? uid.ToString() : name)}'");
        }

        /// <summary>A stored address tag: its PLC must be on the box, and a named device tag maps it.</summary>
        private static AddressTagResult AddressTagFrom(BoxRecord box, AddAddressTagDto source)
        {
            if (box.Plcs.All(p => p.Alias != source.PlcAlias))
            {
                throw Refused($"The PLC '{source.PlcAlias}' is not on the box.");
            }
            var tag = CloudStore.Copy<AddressTagResult>(source);
            tag.AddressDescription = $"{tag.RegName}{tag.MainAddress}";
            tag.AddressHelper = $"{tag.Name} ({tag.PlcAlias} {tag.AddressDescription})";
            if (!string.IsNullOrEmpty(source.DeviceTagName))
            {
                var deviceTag = box.DeviceTags.FirstOrDefault(t => t.Name == source.DeviceTagName) ?? throw NotFound($"device tag '{source.DeviceTagName}'");
                tag.DeviceTagMapper = new DeviceTagMapper
                {
                    Index = deviceTag.Index, DeviceId = deviceTag.DeviceId, RegId = deviceTag.RegId, IoWidth = deviceTag.RegisterWidth, StationNo = deviceTag.StationNo, Name = deviceTag.Name,
                };
            }
            return tag;
        }

        /// <summary>The tag with how many points, alarm definitions and history channels use it.</summary>
        private static AddressTagResult Counted(BoxRecord box, AddressTagResult tag)
        {
            tag.ReferenceCount = box.Dmons.Count(p => p.TagName == tag.Name) + box.Alarms.Count(a => a.TagName == tag.Name)
                + box.HdataItems.SelectMany(i => i.Channels).Count(ch => ch.TagName == tag.Name);
            return tag;
        }

        private static DeviceTagResult DeviceTag(BoxRecord box, long uid)
        {
            return box.DeviceTags.FirstOrDefault(t => t.Uid == uid) ?? throw NotFound($"device tag '{uid}'");
        }

        /// <summary>A device tag's device and register, named from the catalogue.</summary>
        private static DeviceTagResult DeviceTagFrom(CloudStore store, int deviceId, int regId)
        {
            var device = DeviceSpecification(store, deviceId);
            var register = device.Registers?.FirstOrDefault(r => r.Id == regId) ?? throw NotFound($"register '{regId}' of device '{device.Name}'");
            return new DeviceTagResult { DeviceId = deviceId, DeviceName = device.Name, RegId = regId, RegName = register.Name };
        }

        private static DeviceSpecification DeviceSpecification(CloudStore store, int id)
        {
            return store.Catalogue.DeviceSpecifications.FirstOrDefault(d => d.Id == id) ?? throw NotFound($"device '{id}'");
        }

        private static MacroScript Macro(BoxRecord box, long uid)
        {
            return box.Macros.FirstOrDefault(m => m.Uid == uid) ?? throw NotFound($"macro script '{uid}'");
        }

        private static MacroExecutePlan Plan(BoxRecord box, long uid)
        {
            return box.Plans.FirstOrDefault(p => p.Uid == uid) ?? throw NotFound($"execute plan '{uid}'");
        }

        private static MacroScript WithPlans(BoxRecord box, MacroScript macro)
        {
            macro.MarcoExecutePlans = box.Plans.Where(p => p.MacroScript.Uid == macro.Uid).Select(p => new MacroExecutePlanDto
            {
                Mode = p.Mode, MarcoScriptUid = macro.Uid, MacroExecutionRule = p.MacroExecutionRule, Description = p.Description,
            }).ToList();
            return macro;
        }

        private static void SetPlan(BoxRecord box, MacroExecutePlan plan, MacroTriggerMode mode, long scriptUid, MacroExecutionRule rule, string description)
        {
            var macro = Macro(box, scriptUid);
            (plan.Mode, plan.MacroExecutionRule, plan.Description) = (mode, rule, description);
            plan.MacroScript = new MacroScriptMiniDto { Uid = macro.Uid, Name = macro.Name };
        }

        /// <summary>What was on the box and is edited on the server is modified until it is synced again.</summary>
        private static MacroScriptState Edited(MacroScriptState state)
        {
            return state == MacroScriptState.Published ? MacroScriptState.Modified : state;
        }

        private static void Publish(BoxRecord box, IEnumerable<MacroExecutePlan> plans)
        {
            foreach (var plan in plans)
            {
                plan.State = MacroScriptState.Published;
                Macro(box, plan.MacroScript.Uid).State = MacroScriptState.Published;
            }
        }
    }
}
