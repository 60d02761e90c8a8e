namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 自然时段
    /// </summary>
    public class MDateInfo
    {
        /// <summary>
        /// 投放时段
        /// 设备类型，代码：0 移动设备，1 PC设备
        /// </summary>
        public int Device { get; set; }

        /// <summary>
        /// 一天中的开始时间
        /// </summary>
        public int DayStart { get; set; }

        /// <summary>
        /// 一天中的结束时间
        /// </summary>
        public int DayEnd { get; set; }

        /// <summary>
        /// 昨日开始
        /// </summary>
        public int DayLastStart { get; set; }

        /// <summary>
        /// 昨日结束
        /// </summary>
        public int DayLastEnd { get; set; }

        /// <summary>
        /// Fields are joined as yesterday start, yesterday end, today start, today end, then
        /// device, so any reader splitting on commas must use this order, not declaration order.
        /// </summary>
        public override string ToString()
        {
            return DayLastStart.ToString() + "," + DayLastEnd + "," + DayStart + "," + DayEnd + "," + Device;
        }


    }




}
