namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 在向盒子发送Enabled Item数据时，标识该项是Dmon项，还是History项，还是Alarm项。
    /// </summary>
    public enum EnabledItemType
    {
        /// <summary>
        /// DMon项
        /// </summary>
        Dmon = 0x1,

        /// <summary>
        /// 报警项
        /// </summary>
        Alarm = 0x2,

        /// <summary>
        /// 历史资料项
        /// </summary>
        History = 0x3
    }
}
