/*
 * Covers box registration, box groups and per-box tools. Account-level calls such as register,
 * unregister, ownership, locations and group edits go to the main server through Api. Calls such
 * as reboot, PLC download, device lists and VNC go to the box's own server through the box
 * helpers. Reading groups or boxes always goes through LoadBoxes, which also replaces the cached
 * box list that box-level calls use to find a box's server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Entity;
using FBoxClientDriver.Contract.Helpers;

namespace FBoxClientDriver
{
    /// <summary>
    /// Boxes, box groups, and the PLC, VNC and device tools of a box.
    /// </summary>
    public partial class FBoxClientManager
    {
        /// <summary>
        /// Registration leaves the cached list alone; the new box is still found later, because
        /// BoxApi reloads the list once when a box number is missing.
        /// </summary>
        public Task<long> RegisterBox(RegisterBoxArgs args) => Post<long>(Api("box/reg"), args);

        public Task BatchBoxList(BatchBoxListArgs args) => Post(Api("box/batch"), args);

        public Task UpdateBox(UpdateBoxArgs args) => Put(Api("box"), args);

        public Task UpdateBoxAlias(UpdateBoxArgsV2 args) => Put(Api("box/alias"), args);

        /// <summary>Unregisters the box and forgets the box list, so a box registered again under its number is looked up anew.</summary>
        public async Task UnregisterBoxV2(UnregisterBoxArgs args)
        {
            await Post(Api("box/unreg"), args);
            // The list is cleared only after the server accepts the call, so the next box-level
            // call reloads it and never uses the old entry. If Post throws, the list is kept.
            _boxGroups = null;
        }

        /// <summary>
        /// A null body means the request is sent with no content.
        /// </summary>
        public Task RebootBox(BoxArgs args) => BoxPost(args.BoxNo, "reboot", null);

        public Task ChangeBoxOwner(ChangeBoxOwnerArgsV2 args) => Post(Api("box/owner"), args);

        public Task<BoxTypes> GetBoxType(BoxArgs args) => BoxGet<BoxTypes>(args.BoxNo, "boxtype");

        public Task<IList<BoxLocation>> GetBoxLocations(GetLocationArgs args) => Post<IList<BoxLocation>>(Api("box/locations"), args);

        /// <summary>
        /// The number is escaped so that characters such as '&amp;' or spaces cannot break the
        /// query string.
        /// </summary>
        public Task<bool> CheckBoxIsBelongs(BoxArgs args) => Get<bool>(Api("box/belongs?boxNo=" + Uri.EscapeDataString(args.BoxNo)));

        public Task<IList<BoxStateLog>> GetBoxStateLog(DateTime startTime, DateTime endTime, int limit, string boxNo)
        {
            // Both times are converted with JsEpochTime before they go into the query, and the box
            // number is escaped.
            return Get<IList<BoxStateLog>>(Api($"box/statelog?boxNo={Uri.EscapeDataString(boxNo)}&start={startTime.JsEpochTime()}&end={endTime.JsEpochTime()}&limit={limit}"));
        }

        public Task<long> AddBoxGroup(AddBoxGroupArgs args) => Post<long>(Api("boxgroup"), args);

        public Task UpdateBoxGroup(UpdateBoxGroupArgs args) => Put(Api($"boxgroup/{args.Uid}"), args);

        public Task ChangeBoxGroup(ChangeBoxGroupArgs args) => Post(Api("box/changegroup"), args);

        public Task RemoveBoxGroup(RemoveBoxGroupArgs args) => Delete(Api($"boxgroup/{args.Uid}"));

        /// <summary>
        /// A single group is converted the same way as the list, but the cached box list is left
        /// untouched.
        /// </summary>
        public async Task<BoxGroup> GetBoxGroup(GetBoxGroupArgs args) => ToBoxGroup(await Get<BoxGroupDto>(Api($"boxgroup/{args.Uid}")));

        /// <summary>
        /// Each call fetches the groups again and replaces the cached list and the box states.
        /// </summary>
        public Task<IList<BoxGroup>> GetBoxGroups() => LoadBoxes();

        /// <summary>
        /// Boxes from every group are flattened into one list, in group order.
        /// </summary>
        public async Task<IList<Box>> GetBoxs() => (await LoadBoxes()).SelectMany(g => g.Boxes).ToList();

        //tools

        public Task<IList<PlcDeviceDtoV2>> GetPlcDeviceV2(BoxArgs args) => BoxGet<IList<PlcDeviceDtoV2>>(args.BoxNo, "plcs");

        public Task DownLoadPlcsV2(AddOrUpdatePlcDeviceArgsV2 args) => BoxPost(args.BoxNo, "plcs/v2", args);

        public Task DownLoadPlcs(DownLoadPlcArgs args) => BoxPost(args.BoxNo, "plcs", args);

        public Task DownLoadPlcsRestart(BoxArgs args) => BoxPost(args.BoxNo, "plcs/restart", null);

        public Task<IList<BoxDeviceInfo>> GetBoxDeviceList(BoxArgs args) => BoxGet<IList<BoxDeviceInfo>>(args.BoxNo, "devices");

        public Task<IList<VNCDeviceDto>> GetVNCDevice(BoxArgs args) => BoxGet<IList<VNCDeviceDto>>(args.BoxNo, "vnc");

        public Task<OpenVncDto> OpenVNC(BoxArgs args, VNCDeviceDto vnc) => BoxPost<OpenVncDto>(args.BoxNo, "vnc/open", vnc);

        public Task<IList<DeviceSpecification>> GetDeviceSpecifications() => Get<IList<DeviceSpecification>>(Api("devicespecs"));

        public Task<DeviceSpecification> GetDeviceSpecification(GetDeviceSpecificationArgs args)
        {
            // The data type is sent as the integer value of its enum.
            return Get<DeviceSpecification>(Api($"devicespecs/{args.DeviceId}?dataType={(int)args.DataType}"));
        }

        public Task<IList<PlcDevice>> GetDevicePlcByBoxType(BoxTypes boxType) => Get<IList<PlcDevice>>(Api($"plcdevices?boxType={(int)boxType}"));

        public Task<PlcEntity> GetPlcs() => Get<PlcEntity>(Api("plcs"));
    }
}
