namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 盒子类型
    /// </summary>
    public enum BoxTypes
    {
        /// <summary>
        /// 标准型
        /// </summary>
        Standard = 0,
        /// <summary>
        /// 迷你型
        /// </summary>
        Mini = 1,
        /// <summary>
        /// 经济型
        /// </summary>
        Lite = 2,
        /// <summary>
        /// Vpn服务器
        /// </summary>
        Vpn = 3,
        /// <summary>
        /// 经济型2.0版本
        /// </summary>
        Lite_T = 4,
        /// <summary>
        /// F-Link
        /// </summary>
        FLink = 5
    }

}
