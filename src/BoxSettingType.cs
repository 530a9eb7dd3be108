namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// box 设置项
    /// 4.0版本: 显示IP + PCI，5.0版本IP + SWVersion
    /// </summary>
    public enum BoxSettingType
    {
        /// <summary>
        /// IP地址 或者PCI
        /// </summary>
        IP = 4,
        /// <summary>
        /// 当前盒子软件版本
        /// </summary>
        SWVersion = 5,
        /// <summary>
        /// 显示网络类型 
        /// </summary>
        NetworkType = 6,
        /// <summary>
        /// IP地址来源，有应用自动获取或者手工地址
        /// </summary>
        IPSource = 7,
        /// <summary>
        /// 子网掩码
        /// </summary>
        SubnetMask = 8,
        /// <summary>
        /// 网关地址
        /// </summary>
        Gateway = 9,
        /// <summary>
        /// 主DNS地址
        /// </summary>
        PrimaryDns = 10,
        /// <summary>
        /// 子DNS地址
        /// </summary>
        SecondaryDns = 11,
        /// <summary>
        /// 如果显示为4.0版本那么应该是 PCI 地址
        /// </summary>
        SubIP = 12
    }
}
