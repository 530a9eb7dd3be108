/*
 * Request wrapper for adding data monitor definitions to one box, holding the definition list and
 * the box number.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class AddDmonsArgsV2
    {
        /// <summary>
        /// Only this constructor pre-fills AddDmons with an empty list, so items can be added
        /// straight away; the other constructor stores whatever list it gets, null included.
        /// </summary>
        public AddDmonsArgsV2()
        {
            AddDmons = new List<AddDataMonitorDefinitionV2>();
        }

        public AddDmonsArgsV2(IList<AddDataMonitorDefinitionV2> addDmons, string boxNo)
        {
            AddDmons = addDmons;
            BoxNo = boxNo;
        }

        /// <summary>
        /// 添加数据监视项定义的对象集合。
        /// </summary>
        public IList<AddDataMonitorDefinitionV2> AddDmons { get; set; }
        /// <summary>
        /// 设备名称。
        /// </summary>
        public string BoxNo { get; set; }
    }
}
