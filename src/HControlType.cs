namespace FBoxClientDriver.Contract
{
    public enum HControlType
    {
        /// <summary>
        /// 历史资料控制类型ON，主要用于Bit数据的触发执行ON上的地址
        /// </summary>
        ON = 1,

        /// <summary>
        /// 历史资料控制类型OFF，主要用于Bit数据的触发执行OFF上的地址
        /// </summary>
        OFF = 0,
    }
}
