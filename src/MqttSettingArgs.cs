/*
 * Pairs an MQTT setting request with the target box number.
 */
namespace FBoxClientDriver.Contract
{
	public class MqttSettingArgs
	{
		public MqttSettingRequest MqttSetting { get; set; }

		public string BoxNo { get; set; }

	}
}
