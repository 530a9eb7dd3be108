/*
 * Request wrapper carrying the PLC devices to add or update and the number of the box they belong
 * to; the parameterless constructor leaves both null.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class AddOrUpdatePlcDeviceArgsV2
    {
        public AddOrUpdatePlcDeviceArgsV2()
        {
        }

        public AddOrUpdatePlcDeviceArgsV2(IList<AddOrUpdatePlcDeviceV2> plcList, string boxNo)
        {
            PlcList = plcList;
            BoxNo = boxNo;
        }

        /// <summary>
        /// 新增plc参数集合
        /// </summary>
        public IList<AddOrUpdatePlcDeviceV2> PlcList { get; set; }

        public string BoxNo { get; set; }
    }
}
