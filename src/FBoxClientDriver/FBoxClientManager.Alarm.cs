/*
 * Exposes alarm calls as one-line forwards, each sending a single request. Definitions, events,
 * confirmation and alarm groups belong to one box: they pass args.BoxNo to the box helpers, which
 * resolve that number to the box's own server. Contacts belong to the account, so they go to the
 * main server through Api and need no box list lookup. Any args passed as a body are sent as JSON.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;

namespace FBoxClientDriver
{
    /// <summary>
    /// Alarm definitions, alarm events, alarm groups and alarm contacts.
    /// </summary>
    public partial class FBoxClientManager
    {
        /// <summary>
        /// The reply is parsed as the list of ids the server sends back.
        /// </summary>
        public Task<IList<long>> AddAlarmDefinitionV2(AddAlarmDefArgsV2 args) => BoxPost<IList<long>>(args.BoxNo, "alarm/defs", args);

        public Task UpdateAlarmDefinitionV2(UpdateAlarmDefArgsV2 args) => BoxPut(args.BoxNo, "alarm/defs", args);

        /// <summary>
        /// Removal sends the args as a JSON body on the DELETE request.
        /// </summary>
        public Task RemoveAlarmDefinitionV2(RemoveAlarmDefArgsV2 args) => BoxDelete(args.BoxNo, "alarm/defs", args);

        public Task<IList<AlarmDefintitionDtoV2>> GetSomeAlarmDefinitionDtosV2(GetSomeAlarmArgsV2 args) => BoxPost<IList<AlarmDefintitionDtoV2>>(args.BoxNo, "alarm/defs/some", args);

        public Task<IList<AlarmDefintitionDtoV2>> GetAllAlarmDefinitionsV2(BoxArgs args) => BoxGet<IList<AlarmDefintitionDtoV2>>(args.BoxNo, "alarm/defs");

        public Task<IList<AlarmMonitorDefinition>> GetAlarmMonitorDefintions(BoxArgs args) => BoxGet<IList<AlarmMonitorDefinition>>(args.BoxNo, "alarm/monitor");

        public Task<IList<AlarmEvent>> GetAlarmEvents(AlarmEventQuery args) => BoxPost<IList<AlarmEvent>>(args.BoxNo, "alarm/events", args);

        public Task<IList<AlarmEvent>> GetAlarmEvents2(AlarmEventQuery2 args) => BoxPost<IList<AlarmEvent>>(args.BoxNo, "alarm/events2", args);

        public Task ConfirmAlarm(AlarmConfirmArgs args) => BoxPost(args.BoxNo, "alarm/confirm", args);

        public Task<IList<BoxAlarmGroupDto>> GetBoxAlarmGroupsV2(BoxArgs args) => BoxGet<IList<BoxAlarmGroupDto>>(args.BoxNo, "alarm/groups");

        public Task AddBoxAlarmGroupV2(AddBoxAlarmGroupArgs args) => BoxPost(args.BoxNo, "alarm/groups", args);

        public Task UpdateBoxAlarmGroupV2(UpdateBoxAlarmGroupArgs args) => BoxPut(args.BoxNo, "alarm/groups", args);

        /// <summary>
        /// Here the group uid goes in the path and no body is sent.
        /// </summary>
        public Task RemoveBoxAlarmGroupV2(RemoveBoxAlarmGroupArgs args) => BoxDelete(args.BoxNo, $"alarm/groups/{args.AlarmGroupUid}");

        public Task<IList<AlarmContactDto>> GetAlarmContactsV2() => Get<IList<AlarmContactDto>>(Api("alarm/contacts"));

        public Task AddAlarmContactV2(AddAlarmContactArgs args) => Post(Api("alarm/contacts"), args);

        public Task UpdateAlarmContactV2(UpdateAlarmContactArgs args) => Put(Api("alarm/contacts"), args);

        /// <summary>
        /// The contact uid goes in the path and the DELETE carries no body.
        /// </summary>
        public Task RemoveAlarmContactV2(RemoveAlarmContactArgs args) => Delete(Api($"alarm/contacts/{args.Uid}"));
    }
}
