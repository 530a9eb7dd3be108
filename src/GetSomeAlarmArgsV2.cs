/*
 * Query arguments listing the long IDs of the alarm items to fetch from one box; the parameterless
 * constructor leaves Ids null.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class GetSomeAlarmArgsV2
    {
        public GetSomeAlarmArgsV2()
        {
        }

        public GetSomeAlarmArgsV2(IList<long> ids, string boxNo)
        {
            Ids = ids;
            BoxNo = boxNo;
        }

        /// <summary>
        /// 要获取的报警项唯一ID的集合
        /// </summary>
        public IList<long> Ids { get; set; }

        public string BoxNo { get; set; }
    }
}
