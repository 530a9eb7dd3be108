/*
 * MQTT settings for a box, serialized with JSON keys that match each property name in camelCase.
 * The full constructor copies each of its twenty-two arguments into the property of the same name.
 * The parameterless one leaves everything at defaults for deserialization or object initializers.
 * The properties are grouped in order: UsePrivatePem with PrivatePem and PrivatePemFileName, then
 * UseClientCert and UseServerCert likewise, UseAuthentication with UserName and Password, and
 * UseTopic with Topic.
 */
using System;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
	public class MqttSettingRequest
	{

		/// <summary>
		/// Lets Json.NET create an empty instance before filling the properties.
		/// </summary>
		public MqttSettingRequest() { }

		/// <summary>
		/// Argument order must match callers exactly, because many adjacent parameters share the
		/// type string or bool and a swap still compiles.
		/// </summary>
		public MqttSettingRequest(bool enabled, string type, string mqttHost, int mqttPort, string deviceId, int keepAlive, bool tlsEnabled, bool usePrivatePem, string privatePem, string privatePemFileName, bool useClientCert, string clientCert, string clientCertFileName, bool useServerCert, string serverCert, string serverCertFileName, bool useAuthentication, string userName, string password, bool useTopic, string topic, StoreType storeType)
		{
			Enabled = enabled;
			Type = type;
			MqttHost = mqttHost;
			MqttPort = mqttPort;
			DeviceId = deviceId;
			KeepAlive = keepAlive;
			TlsEnabled = tlsEnabled;
			UsePrivatePem = usePrivatePem;
			PrivatePem = privatePem;
			PrivatePemFileName = privatePemFileName;
			UseClientCert = useClientCert;
			ClientCert = clientCert;
			ClientCertFileName = clientCertFileName;
			UseServerCert = useServerCert;
			ServerCert = serverCert;
			ServerCertFileName = serverCertFileName;
			UseAuthentication = useAuthentication;
			UserName = userName;
			Password = password;
			UseTopic = useTopic;
			Topic = topic;
			StoreType = storeType;
		}

		[JsonProperty("enabled")]
		public bool Enabled { get; set; }


		[JsonProperty("type")]
		public string Type { get; set; }


		[JsonProperty("mqttHost")]
		public string MqttHost { get; set; }


		[JsonProperty("mqttPort")]
		public int MqttPort { get; set; }


		[JsonProperty("deviceId")]
		public string DeviceId { get; set; }


		[JsonProperty("keepAlive")]
		public int KeepAlive { get; set; }


		[JsonProperty("tlsEnabled")]
		public bool TlsEnabled { get; set; }


		[JsonProperty("usePrivatePem")]
		public bool UsePrivatePem { get; set; }


		/// <summary>
		/// The PEM text travels inline as a string, with its file name kept separately in
		/// PrivatePemFileName.
		/// </summary>
		[JsonProperty("privatePem")]
		public string PrivatePem { get; set; }


		[JsonProperty("privatePemFileName")]
		public string PrivatePemFileName { get; set; }


		[JsonProperty("useClientCert")]
		public bool UseClientCert { get; set; }


		[JsonProperty("clientCert")]
		public string ClientCert { get; set; }


		[JsonProperty("clientCertFileName")]
		public string ClientCertFileName { get; set; }


		[JsonProperty("useServerCert")]
		public bool UseServerCert { get; set; }


		[JsonProperty("serverCert")]
		public string ServerCert { get; set; }


		[JsonProperty("serverCertFileName")]
		public string ServerCertFileName { get; set; }


		[JsonProperty("useAuthentication")]
		public bool UseAuthentication { get; set; }


		[JsonProperty("userName")]
		public string UserName { get; set; }


		[JsonProperty("password")]
		public string Password { get; set; }


		[JsonProperty("useTopic")]
		public bool UseTopic { get; set; }


		[JsonProperty("topic")]
		public string Topic { get; set; }


		[JsonProperty("storeType")]
		public StoreType StoreType { get; set; }
	}
}
