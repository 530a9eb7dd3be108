namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Cell tower position of a box, used to locate a box on a mobile network.
    /// </summary>
    public class BoxPosition
    {
        /// <summary>
        /// 移动国家码
        /// </summary>
        public int Mcc { get; set; }

        /// <summary>
        /// 移动网络码
        /// </summary>
        public int Mnc { get; set; }

        /// <summary>
        /// 定位区域码
        /// </summary>
        public int Lac { get; set; }

        /// <summary>
        /// 基站Id
        /// </summary>
        public int CellId { get; set; }
    }
}
