/*
 * Query arguments naming the data monitor items to fetch by their long IDs, plus the box number;
 * the list passed to the constructor is stored by reference, not copied.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class GetSomeDmonItemsArgsV2
    {
        public GetSomeDmonItemsArgsV2()
        {
        }

        public GetSomeDmonItemsArgsV2(IList<long> ids, string boxNo)
        {
            Ids = ids;
            BoxNo = boxNo;
        }

        /// <summary>
        /// 要获取的数据监视项目的唯一ID的集合
        /// </summary>
        public IList<long> Ids { get; set; }

        /// <summary>
        /// 设备箱名称
        /// </summary>
        public string BoxNo { get; set; }
    }
}
