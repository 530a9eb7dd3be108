namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 用于标识记录历史数据方式。采样方式有2种
    /// 1) Cycle:根据固定周期时间T进行采样，比如T=5s，就是每隔5秒采样1次数据。
    /// 2) Trigger:按照设置的条件进行采样，采样条件可以是地址，或者固定的时间再加上地址，采样结果与采样条件如下表：
    /// </summary>
    public enum HistorySampleType
    {
        /// <summary>
        /// 周期采集数据
        /// </summary>
        Cycle = 0,

        /// <summary>
        /// 触发条件采集数据
        /// </summary>
        Trigger = 1,
    }
}
