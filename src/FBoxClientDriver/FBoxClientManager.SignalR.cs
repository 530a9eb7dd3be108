/*
 * Keeps the live push channels: one hub on the main server for box connection states, and one hub
 * per distinct box server URL for values, alarms, multi-write results and locations. Payloads
 * arrive as System.Text.Json elements and are parsed again with Json.NET into the contract types
 * before the matching event is raised. Each Connect method first closes the hubs it replaces, so
 * calling it again acts as a reconnect. The main hub's state pushes also update the shared box
 * state list that LoadBoxes rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using FBoxClientDriver.SignalREventArgs;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;

namespace FBoxClientDriver
{
    /// <summary>
    /// Live channels: the main server's hub (account events) and one hub per distinct box server
    /// of the box list.
    /// </summary>
    public partial class FBoxClientManager
    {
        /// <summary>
        /// Null until ConnectMainSignalR succeeds, and null again after CloseChannels.
        /// </summary>
        private HubConnection _mainHub;
        /// <summary>
        /// Holds one entry per distinct box server URL found the last time ConnectBoxSignalR ran.
        /// </summary>
        private readonly List<HubConnection> _boxHubs = new List<HubConnection>();

        public event EventHandler<IList<AlarmTriggerDefinitionArgs>> AlarmTriggered;
        public event EventHandler<IList<AlarmConfirmDefinitonArgs>> AlarmConfirmed;
        public event EventHandler<IList<AlarmRecoverDefinitonArgs>> AlarmRecoverd;
        public event EventHandler<IList<DataMonitorValueChangedArgs>> DataMonitorValueChanged;
        public event EventHandler<SignalRMessageArgs> OnSignalRMessageEvent;
        public event EventHandler<IList<BoxConnectionStateItem>> BoxConnectStateChanged;
        public event EventHandler<string> MainServerSignalRDisconnect;
        public event EventHandler BoxServerSignalRDisconnect;
        public event EventHandler<BoxLocationEventArgs> OnBoxLocationChanged;
        public event EventHandler<IList<MultiWriteDmonValueResultDto>> MultiWriteResultChanged;
        public event EventHandler BoxServerHeartbeartResponse;
        public event EventHandler MainServerHeartbeartResponse;

        public async Task ConnectMainSignalR()
        {
            // Closing the old hub first prevents two hubs from raising each event twice after a
            // reconnect.
            await CloseHub(_mainHub);
            _mainHub = await OpenHub(_mainServer + "/hubs/main", hub =>
            {
                // Connection-state pushes update the shared state list before the public event is
                // raised.
                hub.On<JsonElement>("boxConnectionStateChanged", e => OnBoxConnectStateChanged(Read<IList<BoxConnectionStateItem>>(e)));
                hub.On("heartbeat", () => MainServerHeartbeartResponse?.Invoke(this, EventArgs.Empty));
            }, reason => MainServerSignalRDisconnect?.Invoke(this, reason));
        }

        public async Task ConnectBoxSignalR()
        {
            await CloseBoxHubs();
            // Distinct gives boxes on the same server one shared hub, and boxes without a SignalR
            // URL are skipped. For example, two boxes on server X and one on server Y open two
            // hubs.
            var urls = (await LoadBoxes()).SelectMany(g => g.Boxes).Select(b => b.SignalrUrl).Where(u => !string.IsNullOrEmpty(u)).Distinct().ToList();
            foreach (var url in urls)
            {
                // Hubs open one after another; if one StartAsync throws, the hubs already opened
                // stay in the list and the rest are not opened.
                _boxHubs.Add(await OpenHub(url, hub =>
                {
                    hub.On<JsonElement>("dataMonitorValueChanged", e => DataMonitorValueChanged?.Invoke(this, Read<IList<DataMonitorValueChangedArgs>>(e)));
                    hub.On<JsonElement>("alarmTriggered", e => AlarmTriggered?.Invoke(this, Read<IList<AlarmTriggerDefinitionArgs>>(e)));
                    hub.On<JsonElement>("alarmConfirmed", e => AlarmConfirmed?.Invoke(this, Read<IList<AlarmConfirmDefinitonArgs>>(e)));
                    hub.On<JsonElement>("alarmRecovered", e => AlarmRecoverd?.Invoke(this, Read<IList<AlarmRecoverDefinitonArgs>>(e)));
                    hub.On<JsonElement>("multiWriteResultChanged", e => MultiWriteResultChanged?.Invoke(this, Read<IList<MultiWriteDmonValueResultDto>>(e)));
                    hub.On<JsonElement>("boxLocationChanged", e => OnBoxLocationChanged?.Invoke(this, Read<BoxLocationEventArgs>(e)));
                    hub.On("heartbeat", () => BoxServerHeartbeartResponse?.Invoke(this, EventArgs.Empty));
                }, reason => BoxServerSignalRDisconnect?.Invoke(this, EventArgs.Empty)));
            }
        }

        public Task SendMainServerHeartbeart()
        {
            // Throws if the main hub was never opened or has since been closed.
            return (_mainHub ?? throw new InvalidOperationException("The main server channel is not open.")).InvokeAsync("Heartbeat");
        }

        public async Task SendBoxServerHeartbeart()
        {
            // Heartbeats go to each box hub in turn, and the first failure stops the rest.
            if (_boxHubs.Count == 0)
            {
                throw new InvalidOperationException("No box server channel is open.");
            }
            foreach (var hub in _boxHubs)
            {
                await hub.InvokeAsync("Heartbeat");
            }
        }

        public IList<BoxStateEntity> GetBoxState()
        {
            // Returns the list itself rather than a copy; LoadBoxes later swaps in a new list, so
            // a reference held by a caller stops receiving updates.
            return _boxStates;
        }

        private void OnBoxConnectStateChanged(IList<BoxConnectionStateItem> items)
        {
            foreach (var item in items)
            {
                // States are matched by box number, and a box not yet in the list is appended.
                var state = _boxStates.FirstOrDefault(s => s.BoxNo == item.BoxNo);
                if (state == null)
                {
                    _boxStates.Add(new BoxStateEntity(item.BoxNo, item.NewState));
                }
                else
                {
                    state.State = item.NewState;
                }
            }
            // The event receives the items exactly as they were pushed, after the shared list has
            // been updated.
            BoxConnectStateChanged?.Invoke(this, items);
        }

        private static T Read<T>(JsonElement payload)
        {
            // GetRawText yields the element's JSON, so Json.NET's member-matching rules apply
            // rather than those of System.Text.Json.
            return JsonConvert.DeserializeObject<T>(payload.GetRawText());
        }

        /// <summary>
        /// Opens one hub; every state change raises OnSignalRMessageEvent, and its close calls
        /// disconnected with the reason text.
        /// </summary>
        private async Task<HubConnection> OpenHub(string url, Action<HubConnection> subscribe, Action<string> disconnected)
        {
            var hub = new HubConnectionBuilder()
                .WithUrl(url, options => options.AccessTokenProvider = () => Task.FromResult(_accessToken))
                .Build();
            // Handlers are registered before StartAsync, so no message that arrives during the
            // start is missed.
            subscribe(hub);
            // The Closed handler captures this variable, so it reports null if the hub closes
            // before the start returns.
            string connectionId = null;
            hub.Closed += error =>
            {
                OnSignalRMessageEvent?.Invoke(this, new SignalRMessageArgs(url, connectionId, nameof(HubConnectionState.Connected), nameof(HubConnectionState.Disconnected)));
                // A null error means the hub was closed without a fault.
                disconnected(error?.Message ?? "The connection was closed.");
                return Task.CompletedTask;
            };
            OnSignalRMessageEvent?.Invoke(this, new SignalRMessageArgs(url, null, nameof(HubConnectionState.Disconnected), nameof(HubConnectionState.Connecting)));
            await hub.StartAsync();
            connectionId = hub.ConnectionId;
            OnSignalRMessageEvent?.Invoke(this, new SignalRMessageArgs(url, connectionId, nameof(HubConnectionState.Connecting), nameof(HubConnectionState.Connected)));
            return hub;
        }

        private static async Task CloseHub(HubConnection hub)
        {
            if (hub != null)
            {
                // Stopping before disposing ends the connection first; a null hub is simply
                // skipped.
                await hub.StopAsync().ConfigureAwait(false);
                await hub.DisposeAsync().ConfigureAwait(false);
            }
        }

        /// <summary>Closes every channel; it does not come back to the caller's context, so Dispose can wait on it.</summary>
        private async Task CloseChannels()
        {
            await CloseHub(_mainHub).ConfigureAwait(false);
            // The field is cleared so that a later heartbeat throws instead of calling a disposed
            // hub.
            _mainHub = null;
            await CloseBoxHubs().ConfigureAwait(false);
        }

        private async Task CloseBoxHubs()
        {
            foreach (var hub in _boxHubs)
            {
                await CloseHub(hub).ConfigureAwait(false);
            }
            // The list is cleared only after every hub has closed; if one close throws, the list
            // keeps all of its entries.
            _boxHubs.Clear();
        }
    }
}
