using System;

namespace FBoxClientDriver.Contract.Helpers
{
    public static class DateTimeExtensions
    {

        /// <summary>
        /// UTC Unix epoch shared by UnixEpochTime, JsEpochTime and FromJsEpoch.
        /// </summary>
        private static DateTime _epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 输出Utc时间的距离1970年1月1日0点0分0秒的总秒数
        /// 
        /// 或者理解为datetime时间转换为unix时间戳，一般用于服务器传递DateTime数据使用
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long UnixEpochTime(this DateTime dateTime)
        {
            return (long)(dateTime - _epoch).TotalSeconds;
        }

        /// <summary>
        /// Converts a DateTime using the JavaScript epoch, which is the number of milliseconds elapsed since 
        /// midnight January 1st 1970.
        /// JS time精确到Millisecond
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long JsEpochTime(this DateTime dateTime)
        {
            // Same Kind rule as UnixEpochTime; 1970-01-01 00:00:01.5 UTC gives 1500.
            return (long)(dateTime - _epoch).TotalMilliseconds;
        }

        /// <summary>
        /// 从Javascript long型时间转换为.Net时间
        /// </summary>
        /// <param name="jsTime"></param>
        /// <returns></returns>
        public static DateTime FromJsEpoch(this long jsTime)
        {
            // AddMilliseconds throws ArgumentOutOfRangeException when the result falls outside the
            // DateTime range.
            return _epoch.AddMilliseconds(jsTime);
        }

    }
}
