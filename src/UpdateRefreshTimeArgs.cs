/*
 * Arguments that set how often data for the box named by BoxNo is refreshed, given as an integer
 * interval.
 */
namespace FBoxClientDriver.Contract
{
    public class UpdateRefreshTimeArgs
    {
        public UpdateRefreshTimeArgs()
        { }

        public UpdateRefreshTimeArgs(string boxNo, int intervalTime)
        {
            BoxNo = boxNo;
            IntervalTime = intervalTime;
        }

        public string BoxNo { get; set; }
        
        /// <summary>
        /// 指定数据刷新的间隔时间，小于0表示不刷新
        /// </summary>
        public int IntervalTime { get; set; }
    }
}
