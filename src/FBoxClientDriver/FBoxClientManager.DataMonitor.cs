/*
 * Manages data monitor groups and points on one box, along with their values and writes, through
 * that box's server. Every start and stop method reduces to StartPoints or StopPoints, which post
 * an anonymous scope object. Json.NET serializes that object with the member names exactly as
 * written: groupIds, ids, names, groupedNames, all and only. Multi-box writes and batch control
 * groups are account-level rather than tied to one box, so they go to the main server and need no
 * box lookup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;

namespace FBoxClientDriver
{
    /// <summary>
    /// Data monitor groups and points, their values, which of them are pushed, multi-box writes and
    /// batch control groups.
    /// </summary>
    public partial class FBoxClientManager
    {
        /// <summary>
        /// The new group's id comes back as a long; the example passes it as the group id of the
        /// point definitions.
        /// </summary>
        public Task<long> AddDataMonitorGroup(AddDataMonitorGroupArgs args) => BoxPost<long>(args.BoxNo, "dmongroup", args);

        public Task UpdateDataMonitorGroup(UpdateDataMonitorGroupArgs args) => BoxPut(args.BoxNo, $"dmongroup/{args.Uid}", args);

        public Task RemoveDataMonitorGroup(RemoveDataMonitorGroupArgs args) => BoxDelete(args.BoxNo, $"dmongroup/{args.GroupUid}");

        /// <summary>
        /// The reply is parsed as the list of ids the server assigns to the added points.
        /// </summary>
        public Task<IList<long>> AddDataMonitorPointV2(AddDmonsArgsV2 args) => BoxPost<IList<long>>(args.BoxNo, "dmon", args);

        public Task UpdateDataMonitorPointV2(UpdateDmonArgsV2 args) => BoxPut(args.BoxNo, "dmon", args);

        public Task RemoveDataMonitorPointV2(RemoveDataMonDefArgsV2 args) => BoxDelete(args.BoxNo, "dmon", args);

        public Task<IList<BoxDMonGroupsDtoV2>> GetDmonGroupDmonsV2(BoxArgs args) => BoxGet<IList<BoxDMonGroupsDtoV2>>(args.BoxNo, "dmon/groups");

        public Task<IList<DmonItemDtoV2>> GetSomeDmonsV2(GetSomeDmonItemsArgsV2 args) => BoxPost<IList<DmonItemDtoV2>>(args.BoxNo, "dmon/some", args);

        public Task<int> GetDmonDataSouceId(GetDmonDataSourceIdArgs args) => BoxGet<int>(args.BoxNo, $"dmon/{args.DmonId}/datasource");

        /// <summary>
        /// Each write is one POST to the box's server; the args choose the point and the value.
        /// </summary>
        public Task WriteValue(DataMonitorWriteValueArgsV2 args) => BoxPost(args.BoxNo, "dmon/value", args);

        public Task WriteValueWordByBit(DmonWriteValueByBitArgsV2 args) => BoxPost(args.BoxNo, "dmon/bits", args);

        public Task<IList<DMonEntry>> GetDMonValue(GetDMonValueArgs args) => BoxPost<IList<DMonEntry>>(args.BoxNo, "dmon/values", args);

        /// <summary>
        /// This overload writes several values on one box, while the overload taking a list of
        /// requests spans boxes through the main server.
        /// </summary>
        public Task<MultiWriteResult> MultiWriteValue(MultiWriteValueInput args) => BoxPost<MultiWriteResult>(args.BoxNo, "dmon/multiwrite", args);

        //start and stop pushing: the box's server takes the points by ids, names, names by group,
        //group ids or all of them; "only" stops every point outside the scope.

        private Task StartPoints(string boxNo, object scope) => BoxPost(boxNo, "dmon/start", scope);

        /// <summary>
        /// The stop scope has the same shape as the start scope; the only flag appears only with
        /// start calls.
        /// </summary>
        private Task StopPoints(string boxNo, object scope) => BoxPost(boxNo, "dmon/stop", scope);

        /// <summary>
        /// A single uid is wrapped in a one-element array, so the body has the same shape as the
        /// multi-group form; uid 7 is sent as {"groupIds":[7]}.
        /// </summary>
        public Task StartDataMonitorGroup(DataMonitorGroupArgs args) => StartPoints(args.BoxNo, new { groupIds = new[] { args.DataMonitorGroupUid } });

        public Task StopDataMonitorGroup(DataMonitorGroupArgs args) => StopPoints(args.BoxNo, new { groupIds = new[] { args.DataMonitorGroupUid } });

        public Task StartDataMonitorGroups(DataMonitorGroupsArgs args) => StartPoints(args.BoxNo, new { groupIds = args.DataMonitorGroupList });

        public Task StopDataMonitorGroups(DataMonitorGroupsArgs args) => StopPoints(args.BoxNo, new { groupIds = args.DataMonitorGroupList });

        /// <summary>
        /// only = true asks the box's server to stop every point outside the given groups while it
        /// starts these.
        /// </summary>
        public Task StartSpecifiedDataMonitorGroupOnly(DataMonitorGroupsArgs args) => StartPoints(args.BoxNo, new { groupIds = args.DataMonitorGroupList, only = true });

        /// <summary>
        /// The body is just {"all":true}, so no ids need to be known.
        /// </summary>
        public Task StartAllDataMonitorPointsOnBox(BoxArgs args) => StartPoints(args.BoxNo, new { all = true });

        public Task StopAllDataMonitorPointsOnBox(BoxArgs args) => StopPoints(args.BoxNo, new { all = true });

        /// <summary>
        /// Ids are sent as given; an empty list still posts a body with an empty ids array.
        /// </summary>
        public Task StartDataMonitorPoints(DataMonitorPointsArgs args) => StartPoints(args.BoxNo, new { ids = args.DataMonitorList });

        public Task StopDataMonitorPoints(DataMonitorPointsArgs args) => StopPoints(args.BoxNo, new { ids = args.DataMonitorList });

        public Task StartSpecifiedDataMonitorPointsOnly(DataMonitorPointsArgs args) => StartPoints(args.BoxNo, new { ids = args.DataMonitorList, only = true });

        public Task StartDataMonitorPoint(DataMonitorPointArgs args) => StartPoints(args.BoxNo, new { ids = new[] { args.DataMonitorUid } });

        public Task StopDataMonitorPoint(DataMonitorPointArgs args) => StopPoints(args.BoxNo, new { ids = new[] { args.DataMonitorUid } });

        /// <summary>
        /// To start points by name without stopping others, StartDmonItemsByNames sends the same
        /// names key without only.
        /// </summary>
        public Task StartSpecificDataMonitorPointsByNameOnly(DataMonitorPointsByNameArgs args) => StartPoints(args.BoxNo, new { names = args.DataMonitorList, only = true });

        public Task StopDataMonitorPointsByName(DataMonitorPointsByNameArgs args) => StopPoints(args.BoxNo, new { names = args.DataMonitorList });

        public Task StartDmonItemsByNames(StartDmonItemByNamesArgs args) => StartPoints(args.BoxNo, new { names = args.Names });

        public Task StopDmonItemsByNames(StopDmonItemByNamesArgs args) => StopPoints(args.BoxNo, new { names = args.Names });

        /// <summary>
        /// groupedNames carries the names together with their groups, so equal point names in
        /// different groups stay distinct.
        /// </summary>
        public Task StartSpecificDataMonitorPointsByGroupedNameOnly(DataMonitorPointsByGroupedNameArgs args) => StartPoints(args.BoxNo, new { groupedNames = args.DataMonitorList, only = true });

        public Task StartDataMonitorPointsByGroupedName(DataMonitorPointsByGroupedNameArgs args) => StartPoints(args.BoxNo, new { groupedNames = args.DataMonitorList });

        public Task StopDataMonitorPointsByGroupedName(DataMonitorPointsByGroupedNameArgs args) => StopPoints(args.BoxNo, new { groupedNames = args.DataMonitorList });

        //multi-box writes and batch control groups

        public Task<MultiBoxWriteValueResponse> MultiWriteValue(IList<MultiWriteValueRequest> requests) => Post<MultiBoxWriteValueResponse>(Api("multiwrite"), requests);

        public Task<MultiBoxWriteValueResponse> MultiWriteValueAgain(MultiWriteValueAgainRequest request) => Post<MultiBoxWriteValueResponse>(Api("multiwrite/again"), request);

        /// <summary>
        /// The integer goes into the path, so 12 requests multiwrite/12/log.
        /// </summary>
        public Task<IList<MultiBoxWriteValueLogResponse>> MultiWriteLog(int request) => Get<IList<MultiBoxWriteValueLogResponse>>(Api($"multiwrite/{request}/log"));

        public Task<IList<BatchControlGroupResult>> GetBatchGroups() => Get<IList<BatchControlGroupResult>>(Api("batchgroups"));

        public Task BatchGroupWrite(BatchControlWriteRequest request) => Post(Api("batchgroups/write"), request);

        /// <summary>
        /// A read sent as a POST, with the request object as its body.
        /// </summary>
        public Task<IList<BatchWriteValueResult>> GetControlGroupLastRecord(BatchWriteValueRecordRequest request) => Post<IList<BatchWriteValueResult>>(Api("batchgroups/lastrecord"), request);

        public Task BatchControlGroupSingleItemWriteValueAgain(BatchControlWriteSingleItemRequest request) => Post(Api("batchgroups/writeagain"), request);
    }
}
