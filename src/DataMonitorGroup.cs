using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Named group of monitoring points; the points point back to it through DMonGroupUid.
    /// </summary>
    public class DataMonitorGroup
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 组下面的数据项
        /// </summary>
        public IList<DataMonitorDefinition> DataMonitorDefinitions { get; set; }
    }
}
