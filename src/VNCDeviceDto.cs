/*
 * Describes a device reached over VNC, given either by PLC id and alias or by alias, IP, port and
 * password.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class VNCDeviceDto
    {
        public VNCDeviceDto()
        {
        }

        /// <summary>
        /// Each constructor fills only its own fields, and none of them sets PlcName.
        /// </summary>
        public VNCDeviceDto(long plcId, string alias)
        {
            this.PlcId = plcId;
            this.Alias = alias;
        }

        public VNCDeviceDto(string alias, string ip, int port, string password)
        {
            this.Alias = alias;
            this.Ip = ip;
            this.Port = port;
            this.Password = password;
        }
        /// <summary>
        /// Sent under the key Id, not PlcId.
        /// </summary>
        [JsonProperty("Id")]
        public long PlcId { get; set; }

        public string PlcName { get; set; }

        public string Alias { get; set; }

        public string Ip { get; set; }

        public int Port { get; set; }

        public string Password { get; set; }
    }
}
