/*
 * Reads and edits address tags and device tags on one box through that box's server. Adds return
 * the new ids, and edits and removals send their args as the body.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;

namespace FBoxClientDriver
{
    /// <summary>
    /// Address tags and device tags.
    /// </summary>
    public partial class FBoxClientManager
    {
        public Task<IList<AddressTagResult>> GetAddressTagResults(BoxArgs boxArgs) => BoxGet<IList<AddressTagResult>>(boxArgs.BoxNo, "addrtags");

        /// <summary>
        /// The tag name is escaped so that any characters in it cannot alter the query string.
        /// </summary>
        public Task<AddressTagResult> GetSingleAddressTagResult(GetSingleAddressTagArgs args) => BoxGet<AddressTagResult>(args.BoxNo, "addrtags/single?name=" + Uri.EscapeDataString(args.Name));

        public Task<IList<long>> AddAddressTag(AddAddressTagArgs args) => BoxPost<IList<long>>(args.BoxNo, "addrtags", args);

        public Task UpdateAddressTag(UpdateAddressTagArgs args) => BoxPut(args.BoxNo, "addrtags", args);

        public Task RemoveAddressTag(RemoveAddressTagArgs args) => BoxDelete(args.BoxNo, "addrtags", args);

        public Task<IList<DeviceTagResult>> GetDeviceTagResults(BoxArgs args) => BoxGet<IList<DeviceTagResult>>(args.BoxNo, "devicetags");

        public Task<IList<long>> AddDeviceTag(AddDeviceTagArgs args) => BoxPost<IList<long>>(args.BoxNo, "devicetags", args);

        public Task UpdateDeviceTag(UpdateDeviceTagArgs args) => BoxPut(args.BoxNo, "devicetags", args);

        public Task RemoveDeviceTag(RemoveDeviceTagArgs args) => BoxDelete(args.BoxNo, "devicetags", args);

        /// <summary>
        /// A null body means the sync request carries no content.
        /// </summary>
        public Task SyncDeviceTag(BoxArgs args) => BoxPost(args.BoxNo, "devicetags/sync", null);
    }
}
