namespace FBoxClientDriver.Contract
{
    public enum AddressRadixType
    {
        /// <summary>
        /// Values equal the number base, so a member can be passed straight as a radix: Oct is 8.
        /// </summary>
        None = 0,
        /// <summary>
        /// 八进制
        /// </summary>
        Oct = 8,
        /// <summary>
        /// 十进制
        /// </summary>
        Dec = 10,
        /// <summary>
        /// 十六进制
        /// 
        /// 十六进制相关变量数据在系统配置界面的页面上显示H，比如ZR1H
        /// </summary>
        Hex = 16
    }
}
