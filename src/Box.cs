namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 表示远程盒子
    /// </summary>
    public class Box
    {
        /// <summary>
        /// Numeric id of the box, alongside the box number BoxNo.
        /// </summary>
        public long BoxId { get; set; }
        /// <summary>
        /// 盒子编号
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 盒子别名
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// 盒子状态
        /// </summary>
        public BoxConnectionState ConnectionState { get; set; }

        /// <summary>
        /// 远程盒子类型
        /// </summary>
        public BoxTypes BoxType { get; set; }

        /// <summary>
        /// 网络状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("net")]
        public NetworkTypes NetworkType { get; set; }

        /// <summary>
        /// 是否为盒子管理员盒子
        /// </summary>
        public bool Owned { get; set; }
        
        //可能会有版本兼容的问题，采用后加属性的方式
        
        /// <summary>
        /// SignalR接口的基地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("signalrUrl")]
        public string SignalrUrl { get; set; }

        /// <summary>
        /// API接口的基地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("apiBaseUrl")]
        public string ApiBaseUrl { get; set; }

        /// <summary>
        /// 远程盒子是否封停[弃用，使用BoxConnectionStates]
        /// </summary>
        [Newtonsoft.Json.JsonProperty("disabled")]
        public bool Disabled { get; set; }
        
    }
}
