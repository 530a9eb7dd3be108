/*
 * Declares the asynchronous contract a client uses to manage boxes, box groups, data monitor
 * points, PLC devices, alarms, history data, address and device tags, macro scripts and plans,
 * MQTT settings, and batch or multi-box writes. Nearly every operation takes one argument object
 * and returns a Task, so callers await each request and get back typed entities or lists. Events
 * sit beside these calls and deliver pushed changes such as alarm triggers, value changes,
 * connection state and SignalR disconnects. The lifecycle methods at the top start, connect,
 * restart and clean up the manager, and heartbeat send methods at the end sit beside heartbeat
 * response events for the box and main servers.
 */
namespace FBoxClientDriver.Contract
{
    using FBoxClientDriver.Contract.Entity;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Claims;
    using System.Threading.Tasks;

    /// <summary>
    /// Because it inherits IDisposable, each implementation exposes Dispose, so holders release the
    /// manager with using or an explicit call when they are done.
    /// </summary>
    public interface IFBoxClientManager : IDisposable
    {
        /// <summary>
        /// In the lifecycle group, starting, connecting the main and box SignalR channels,
        /// restarting and token checks all return Tasks to await, while Clean is synchronous.
        /// </summary>
        Task Start();
        Task ConnectMainSignalR();
        Task ConnectBoxSignalR();
        Task Restart();
        void Clean();
        Task CheckToken();

        //box

        Task<long> RegisterBox(RegisterBoxArgs args);
        Task BatchBoxList(BatchBoxListArgs args);
        Task UpdateBox(UpdateBoxArgs args);
        Task UnregisterBoxV2(UnregisterBoxArgs args);
        Task RebootBox(BoxArgs args);
        Task ChangeBoxOwner(ChangeBoxOwnerArgsV2 args);
        /// <summary>
        /// The returned BoxTypes value is the argument type GetDevicePlcByBoxType accepts, so the
        /// two calls can be chained to list the PLC devices for a box's type.
        /// </summary>
        Task<BoxTypes> GetBoxType(BoxArgs args);
        Task<IList<BoxLocation>> GetBoxLocations(GetLocationArgs args);
        Task<bool> CheckBoxIsBelongs(BoxArgs args);
        Task UpdateBoxAlias(UpdateBoxArgsV2 args);



        //box group
        Task<long> AddBoxGroup(AddBoxGroupArgs args);
        Task UpdateBoxGroup(UpdateBoxGroupArgs args);
        Task ChangeBoxGroup(ChangeBoxGroupArgs args);
        Task RemoveBoxGroup(RemoveBoxGroupArgs args);
        Task<BoxGroup> GetBoxGroup(GetBoxGroupArgs args);
        Task<IList<BoxGroup>> GetBoxGroups();
        Task<IList<Box>> GetBoxs();
        //box dmon group
        Task<long> AddDataMonitorGroup(AddDataMonitorGroupArgs args);
        Task UpdateDataMonitorGroup(UpdateDataMonitorGroupArgs args);
        Task RemoveDataMonitorGroup(RemoveDataMonitorGroupArgs args);

        // data monitor

        Task<IList<long>> AddDataMonitorPointV2(AddDmonsArgsV2 args);
        Task UpdateDataMonitorPointV2(UpdateDmonArgsV2 args);
        Task RemoveDataMonitorPointV2(RemoveDataMonDefArgsV2 args);
        Task<IList<BoxDMonGroupsDtoV2>> GetDmonGroupDmonsV2(BoxArgs args);
        Task<IList<DmonItemDtoV2>> GetSomeDmonsV2(GetSomeDmonItemsArgsV2 args);
        Task<int> GetDmonDataSouceId(GetDmonDataSourceIdArgs args);
        Task WriteValue(DataMonitorWriteValueArgsV2 args);
        Task WriteValueWordByBit(DmonWriteValueByBitArgsV2 args);
        Task<IList<DMonEntry>> GetDMonValue(GetDMonValueArgs args);
        /// <summary>
        /// Overloaded with MultiWriteValue(IList&lt;MultiWriteValueRequest&gt;) further down: the
        /// argument type picks the overload, and the two return different result types.
        /// </summary>
        Task<MultiWriteResult> MultiWriteValue(MultiWriteValueInput args);


        /// <summary>
        /// Most Start methods have a Stop method that takes the same argument type.
        /// StartDmonItemsByNames and StopDmonItemsByNames take separate argument types instead, and
        /// no Stop method carries the Only suffix.
        /// </summary>
        Task StartDataMonitorGroup(DataMonitorGroupArgs args);
        Task StopDataMonitorGroup(DataMonitorGroupArgs args);
        Task StartDataMonitorGroups(DataMonitorGroupsArgs args);
        Task StopDataMonitorGroups(DataMonitorGroupsArgs args);
        Task StartAllDataMonitorPointsOnBox(BoxArgs args);
        Task StopAllDataMonitorPointsOnBox(BoxArgs args);
        Task StartDataMonitorPoints(DataMonitorPointsArgs args);
        Task StopDataMonitorPoints(DataMonitorPointsArgs args);
        Task StartSpecificDataMonitorPointsByNameOnly(DataMonitorPointsByNameArgs args);
        Task StopDataMonitorPointsByName(DataMonitorPointsByNameArgs args);
        Task StartDataMonitorPoint(DataMonitorPointArgs args);
        Task StopDataMonitorPoint(DataMonitorPointArgs args);
        Task StartDmonItemsByNames(StartDmonItemByNamesArgs args);
        Task StopDmonItemsByNames(StopDmonItemByNamesArgs args);
        Task StartSpecifiedDataMonitorPointsOnly(DataMonitorPointsArgs args);
        Task StartSpecifiedDataMonitorGroupOnly(DataMonitorGroupsArgs args);
        Task StartSpecificDataMonitorPointsByGroupedNameOnly(DataMonitorPointsByGroupedNameArgs args);
        Task StartDataMonitorPointsByGroupedName(DataMonitorPointsByGroupedNameArgs args);
        Task StopDataMonitorPointsByGroupedName(DataMonitorPointsByGroupedNameArgs args);

        //tools

        Task<IList<PlcDeviceDtoV2>> GetPlcDeviceV2(BoxArgs args);
        Task<IList<VNCDeviceDto>> GetVNCDevice(BoxArgs args);
        /// <summary>
        /// The second argument has the same type as the items GetVNCDevice returns for a box.
        /// </summary>
        Task<OpenVncDto> OpenVNC(BoxArgs args, VNCDeviceDto vnc);
        /// <summary>
        /// Obsolete makes callers see a warning, but implementers still have to provide the member.
        /// </summary>
        [Obsolete]
        Task<IList<BoxDeviceInfo>> GetBoxDeviceList(BoxArgs args);
        Task<IList<DeviceSpecification>> GetDeviceSpecifications();
        Task<DeviceSpecification> GetDeviceSpecification(GetDeviceSpecificationArgs args);
        Task<IList<PlcDevice>> GetDevicePlcByBoxType(BoxTypes boxType);
        [Obsolete]
        Task<PlcEntity> GetPlcs();
        Task DownLoadPlcsV2(AddOrUpdatePlcDeviceArgsV2 args);
        Task DownLoadPlcs(DownLoadPlcArgs args);
        Task DownLoadPlcsRestart(BoxArgs args);

        //alarms

        Task<IList<long>> AddAlarmDefinitionV2(AddAlarmDefArgsV2 args);
        Task UpdateAlarmDefinitionV2(UpdateAlarmDefArgsV2 args);
        Task RemoveAlarmDefinitionV2(RemoveAlarmDefArgsV2 args);
        Task<IList<AlarmDefintitionDtoV2>> GetSomeAlarmDefinitionDtosV2(GetSomeAlarmArgsV2 args);
        Task<IList<AlarmDefintitionDtoV2>> GetAllAlarmDefinitionsV2(BoxArgs args);

        Task<IList<AlarmMonitorDefinition>> GetAlarmMonitorDefintions(BoxArgs args);
        Task<IList<AlarmEvent>> GetAlarmEvents(AlarmEventQuery args);
        Task ConfirmAlarm(AlarmConfirmArgs args);

        /// <summary>
        /// Returns the same AlarmEvent list type as GetAlarmEvents but is driven by the
        /// AlarmEventQuery2 argument type.
        /// </summary>
        Task<IList<AlarmEvent>> GetAlarmEvents2(AlarmEventQuery2 args);

        Task<IList<BoxAlarmGroupDto>> GetBoxAlarmGroupsV2(BoxArgs args);
        Task AddBoxAlarmGroupV2(AddBoxAlarmGroupArgs args);
        Task UpdateBoxAlarmGroupV2(UpdateBoxAlarmGroupArgs args);
        Task RemoveBoxAlarmGroupV2(RemoveBoxAlarmGroupArgs args);

        Task<IList<AlarmContactDto>> GetAlarmContactsV2();
        Task AddAlarmContactV2(AddAlarmContactArgs args);
        Task UpdateAlarmContactV2(UpdateAlarmContactArgs args);
        Task RemoveAlarmContactV2(RemoveAlarmContactArgs args);


        //history data

        IList<BoxStateEntity> GetBoxState();
        /// <summary>
        /// Settings come back keyed by BoxSettingType, so each setting type maps to one string
        /// value and an absent type has no key.
        /// </summary>
        Task<Dictionary<BoxSettingType, string>> GetBoxSettingV2(GetBoxSettingArgs args);

        Task<IList<HdataItem>> GetHdataItems(BoxArgs args);
        Task<IList<long>> AddHdataItems(AddHdataItemArgs args);
        Task UpdateHdataItems(UpdateHdataItemArgs args);
        Task<IList<HdataItem>> GetSomeHdataItems(GetSomeHdataItemArgs args);
        Task RemoveHdataItem(RemoveHdataItemArgs args);
        Task<ByRowHistoryData> GetByRowHistoryData(GetHistoryDataArgs args);
        Task<ByChannelHistoryData> GetByChannelHistoryData(GetHistoryDataArgs args);
        /// <summary>
        /// The result is a Stream, which is IDisposable, so the caller should dispose it once the
        /// CSV has been read.
        /// </summary>
        Task<Stream> ExportHistoryDataCsv(ExportHistoryDataCsvArgs args);

        //address tag
        Task<IList<AddressTagResult>> GetAddressTagResults(BoxArgs boxArgs);
        Task<AddressTagResult> GetSingleAddressTagResult(GetSingleAddressTagArgs args);
        Task<IList<long>> AddAddressTag(AddAddressTagArgs args);
        Task UpdateAddressTag(UpdateAddressTagArgs args);
        Task RemoveAddressTag(RemoveAddressTagArgs args);

        // device tag

        Task<IList<DeviceTagResult>> GetDeviceTagResults(BoxArgs args);
        Task<IList<long>> AddDeviceTag(AddDeviceTagArgs args);
        Task UpdateDeviceTag(UpdateDeviceTagArgs args);
        Task RemoveDeviceTag(RemoveDeviceTagArgs args);
        Task SyncDeviceTag(BoxArgs args);

        //macro script

        Task<IList<MacroScript>> GetAllMacroScripts(BoxArgs args);
        Task<MacroScript> GetSingleMacroScripts(GetSingleMacroScriptArgs args);
        Task<long> AddMacroScript(AddMacroScriptArgs args);
        Task UpdateMacroScript(UpdateMacroScriptArgs args);
        Task RemoveMacroScript(RemoveMacroScriptArgs args);



        //macro execute plan

        Task<IList<MacroExecutePlan>> GetMacroExecutePlans(BoxArgs args);
        Task<MacroExecutePlan> GetSingleExecutePlan(GetSingleExecutePlanArgs args);
        Task<long> AddExecutePlan(AddExecutePlanArgs args);
        Task UpdateExecutePlan(UpdateExecutePlanArgs args);
        Task RemoveExecutePlan(RemoveExecutePlanArgs args);
        Task SyncMacroExecutePlan(SyncMacroExecutePlanArgs args);
        Task SyncAllMacroExecutePlan(BoxArgs args);
        Task RemoveAllMacroAndExeutePlan(BoxArgs args);

        //box setting

        Task<int> GetRefreshTimeConfig(BoxArgs args);
        Task UpdateRefreshTimeConfig(UpdateRefreshTimeArgs args);

        Task SetBoxDeviceConfigurationSource(SetBoxDeviceConfigurationSourceArgs args);

        /// <summary>
        /// The query comes as loose parameters rather than an argument object: a start and end
        /// time, a count limit and a box number string.
        /// </summary>
        Task<IList<BoxStateLog>> GetBoxStateLog(DateTime startTime, DateTime endTime, int limit, string boxNo);

        /// <summary>
        /// Most events carry an IList, so a single raise can deliver several items.
        /// MainServerSignalRDisconnect carries a string, BoxServerSignalRDisconnect has no payload,
        /// and OnSignalRMessageEvent and OnBoxLocationChanged carry single argument objects.
        /// </summary>
        event EventHandler<IList<AlarmTriggerDefinitionArgs>> AlarmTriggered;
        event EventHandler<IList<AlarmConfirmDefinitonArgs>> AlarmConfirmed;
        event EventHandler<IList<AlarmRecoverDefinitonArgs>> AlarmRecoverd;
        event EventHandler<IList<DataMonitorValueChangedArgs>> DataMonitorValueChanged;
        event EventHandler<SignalRMessageArgs> OnSignalRMessageEvent;
        event EventHandler<IList<BoxConnectionStateItem>> BoxConnectStateChanged;
        event EventHandler<string> MainServerSignalRDisconnect;
        event EventHandler BoxServerSignalRDisconnect;
        event EventHandler<SignalREventArgs.BoxLocationEventArgs> OnBoxLocationChanged;
        event EventHandler<IList<MultiWriteDmonValueResultDto>> MultiWriteResultChanged;

        /// <summary>
        /// The setter takes MqttSettingArgs, while GetMqttSetting returns an MqttSetting for the
        /// box named in BoxArgs.
        /// </summary>
        Task MqttSettings(MqttSettingArgs args);
        Task<MqttSetting> GetMqttSetting(BoxArgs args);
        Task SyncMqttDmonDefs(BoxArgs args);
        Task SyncMqttAlarms(BoxArgs args);
        Task<IList<BatchControlGroupResult>> GetBatchGroups();
        Task BatchGroupWrite(BatchControlWriteRequest request);
        Task<IList<BatchWriteValueResult>> GetControlGroupLastRecord(BatchWriteValueRecordRequest request);
        Task BatchControlGroupSingleItemWriteValueAgain(BatchControlWriteSingleItemRequest request);

        /// <summary>
        /// Takes a list of requests and returns one MultiBoxWriteValueResponse for the whole batch,
        /// unlike the single-input overload above.
        /// </summary>
        Task<MultiBoxWriteValueResponse> MultiWriteValue(IList<MultiWriteValueRequest> requests);
        Task<MultiBoxWriteValueResponse> MultiWriteValueAgain(MultiWriteValueAgainRequest request);
        Task<IList<MultiBoxWriteValueLogResponse>> MultiWriteLog(int request);
        /// <summary>
        /// Returns claims as Claim objects from System.Security.Claims.
        /// </summary>
        Task<IList<Claim>> GetUserInfo();
        /// <summary>
        /// These heartbeat response events have no payload, and the send methods below return a
        /// Task, so a caller awaits the send and observes any response through the event
        /// separately.
        /// </summary>
        event EventHandler BoxServerHeartbeartResponse;
        event EventHandler MainServerHeartbeartResponse;
        Task SendBoxServerHeartbeart();
        Task SendMainServerHeartbeart();
    }
}
