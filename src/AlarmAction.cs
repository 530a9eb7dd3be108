namespace FBoxClientDriver.Contract
{
    public enum AlarmAction
    {
        /// <summary>
        /// None is 0, the value of an unset field.
        /// </summary>
        None,
        /// <summary>
        /// 触发报警
        /// </summary>
        Trigger,
        /// <summary>
        /// 确认报警
        /// </summary>
        Confirm,
        /// <summary>
        /// 恢复报警
        /// </summary>
        Recover,
    }
}
