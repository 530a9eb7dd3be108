namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Other is 0 and so is the default.
    /// </summary>
    public enum DeviceClass
    {
        /// <summary>
        /// 盒子与PLC
        /// </summary>
        Other = 0,
        /// <summary>
        /// 盒子与盒子
        /// </summary>
        Master = 1,
        /// <summary>
        /// 盒子作为从设备使用
        /// </summary>
        Slave = 2
    }
}
