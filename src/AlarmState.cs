/*
 * Flag set for alarm state, so values combine; for example, Triggered | Confirmed gives 5.
 */
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{

    /// <summary>
    /// 报警状态
    /// </summary>
    [Flags]
    public enum AlarmState
    {
        Unknown = 0,
        Triggered = 1,
        Recovered = 2,
        /// <summary>
        /// 标记报警已确认的状态
        /// </summary>
        Confirmed = 4
    }
}
