/*
 * Box data sent to clients, with some properties mapped to short JSON keys.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract.Entity
{
    public class BoxDto
    {
        /// <summary>
        /// Creates an empty CommServer so CommServer is non-null until replaced.
        /// </summary>
        public BoxDto()
        {
            this.CommServer = new CommServer();
        }

        /// <summary>
        /// Id, BoxNo, BoxType and ConnectionState use the serializer's default property names.
        /// </summary>
        public long Id { get; set; }
        public string BoxNo { get; set; }
        /// <summary>
        ///  盒子类型
        /// </summary>
        public BoxTypes BoxType { get; set; }

        /// <summary>
        /// 连接状态
        /// </summary>
        public BoxConnectionState ConnectionState { get; set; }

        /// <summary>
        /// Serialized under the short key cs, the same key as FBox.CommServer.
        /// </summary>
        [JsonProperty("cs")]
        public CommServer CommServer { get; set; }

        /// <summary>
        /// Fbox联网方式 
        /// </summary>
        [JsonProperty("net")]
        public NetworkTypes NetworkType { get; set; }


        /// <summary>
        /// 是否禁用此盒子
        /// </summary>
        [JsonProperty("disabled")]
        public bool Disabled { get; set; }

        /// <summary>
        /// Fbox 备注
        /// </summary>
        public string Memo { get; set; }
    }
}
