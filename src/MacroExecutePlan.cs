using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 脚本运行计划
    /// </summary>
    public class MacroExecutePlan
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 触发方式
        /// </summary>
        [JsonProperty("mode")]
        public MacroTriggerMode Mode { get; set; }

        /// <summary>
        /// 定时执行时的规则，包括“01,02,03,04,05月|周|11,12,13,14,15日|14,15,16,17,18时|7,9,10,12,16,19分”
        /// </summary>
        [JsonProperty("rule")]
        public MacroExecutionRule MacroExecutionRule { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty("desc")]
        public string Description { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("state")]
        public MacroScriptState State { get; set; }

        /// <summary>
        /// 执行的宏脚本簇
        /// </summary>
        [JsonProperty("macroScript")]
        public MacroScriptMiniDto MacroScript { get; set; }
    }


    /// <summary>
    /// Short form of a macro script, used only to name the script a plan runs.
    /// </summary>
    public class MacroScriptMiniDto
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        ///名称
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// 宏脚本执行计划
    /// </summary>
    public class MacroExecutePlanDto
    {
        /// <summary>
        /// 执行方式
        /// </summary>
        [JsonProperty("mode")]
        public MacroTriggerMode Mode { get; set; }

        /// <summary>
        /// 宏脚本Id
        /// </summary>
        [JsonProperty("marcoScriptUid")]
        public long MarcoScriptUid { get; set; }

        /// <summary>
        /// 执行表达式：第一个位置1-12月代表的执行的月份，支持按月执行和按周执行，其中按周之后的1-7则代表周一开始到周天的数据集合,使用的表达式为 {月}{周}{日}{时}{分}。
        /// <example>
        /// 01,02,03,04,05月|周|11,12,13,14,15日|14,15,16,17,18时|7,9,10,12,16,19分
        /// </example>
        /// </summary>
        [JsonProperty("rule")]
        public MacroExecutionRule MacroExecutionRule { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty("desc")]
        public string Description { get; set; }
    }
}
