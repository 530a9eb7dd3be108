/*
 * Reads and edits history items on one box and fetches their recorded data by row or by channel,
 * all through that box's server. The CSV export returns the reply as a stream rather than parsing
 * it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Entity;

namespace FBoxClientDriver
{
    /// <summary>
    /// History items and their recorded data.
    /// </summary>
    public partial class FBoxClientManager
    {
        public Task<IList<HdataItem>> GetHdataItems(BoxArgs args) => BoxGet<IList<HdataItem>>(args.BoxNo, "hdata/items");

        public Task<IList<long>> AddHdataItems(AddHdataItemArgs args) => BoxPost<IList<long>>(args.BoxNo, "hdata/items", args);

        public Task UpdateHdataItems(UpdateHdataItemArgs args) => BoxPut(args.BoxNo, "hdata/items", args);

        public Task<IList<HdataItem>> GetSomeHdataItems(GetSomeHdataItemArgs args) => BoxPost<IList<HdataItem>>(args.BoxNo, "hdata/items/some", args);

        public Task RemoveHdataItem(RemoveHdataItemArgs args) => BoxDelete(args.BoxNo, "hdata/items", args);

        public Task<ByRowHistoryData> GetByRowHistoryData(GetHistoryDataArgs args) => BoxPost<ByRowHistoryData>(args.BoxNo, "hdata/rows", args);

        public Task<ByChannelHistoryData> GetByChannelHistoryData(GetHistoryDataArgs args) => BoxPost<ByChannelHistoryData>(args.BoxNo, "hdata/channels", args);

        public async Task<Stream> ExportHistoryDataCsv(ExportHistoryDataCsvArgs args)
        {
            // The export uses Send directly because the reply is CSV text rather than JSON.
            var csv = await Send(System.Net.Http.HttpMethod.Post, await BoxApi(args.BoxNo, "hdata/export"), args);
            // The text is encoded back to UTF-8 into a MemoryStream that the caller owns, so the
            // whole export is held in memory.
            return new MemoryStream(Encoding.UTF8.GetBytes(csv));
        }
    }
}
