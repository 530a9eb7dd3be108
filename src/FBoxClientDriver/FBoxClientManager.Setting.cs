/*
 * Reads and changes per-box settings, refresh time, configuration source and MQTT through the
 * box's own server, with one request per method.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;

namespace FBoxClientDriver
{
    /// <summary>
    /// Box settings, refresh time, device configuration source and MQTT.
    /// </summary>
    public partial class FBoxClientManager
    {
        public async Task<Dictionary<BoxSettingType, string>> GetBoxSettingV2(GetBoxSettingArgs args)
        {
            // The settings are read with a POST, because the args go in the body.
            var settings = await BoxPost<IList<BoxSettingTypeDtoResp>>(args.BoxNo, "settings", args);
            // ToDictionary throws ArgumentException if the reply holds two entries of the same
            // type.
            return settings.ToDictionary(s => s.Type, s => s.Value);
        }

        public Task<int> GetRefreshTimeConfig(BoxArgs args) => BoxGet<int>(args.BoxNo, "refreshtime");

        public Task UpdateRefreshTimeConfig(UpdateRefreshTimeArgs args) => BoxPut(args.BoxNo, "refreshtime", args);

        public Task SetBoxDeviceConfigurationSource(SetBoxDeviceConfigurationSourceArgs args) => BoxPut(args.BoxNo, "configsource", args);

        public Task MqttSettings(MqttSettingArgs args) => BoxPut(args.BoxNo, "mqtt", args);

        public Task<MqttSetting> GetMqttSetting(BoxArgs args) => BoxGet<MqttSetting>(args.BoxNo, "mqtt");

        public Task SyncMqttDmonDefs(BoxArgs args) => BoxPost(args.BoxNo, "mqtt/sync/dmon", null);

        public Task SyncMqttAlarms(BoxArgs args) => BoxPost(args.BoxNo, "mqtt/sync/alarm", null);
    }
}
