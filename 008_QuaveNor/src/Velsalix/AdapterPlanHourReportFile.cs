/*
 * Wraps one row of an hourly plan report file and exposes its cells as typed values through the
 * column positions in an HourReportIndex. Date and Hour are parsed once in the constructor from a
 * single combined cell. The other metrics are parsed on each access. Device and AccountId stay
 * zero unless the creator sets them, and ToModel copies every field into a PlanHourReport.
 */
using System;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Velsalix.Api;

namespace QuaveNor.Velsalix
{
    public class AdapterPlanHourReportFile : BasicAdapterFileVelsalix<HourReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanHourReport>
    {
        public AdapterPlanHourReportFile(string[] values, HourReportIndex index)
            : base(values, index)
        {
            // The date cell is expected to hold a date and an hour label separated by one space.
            // Any other number of parts leaves Date at its default and Hour at 0.
            var arry = TotValue(index.DateIdx).Split(' ');
            if (arry != null && arry.Length == 2)
            {
                Date = MyConvert.ToDateTime(arry[0]);
                // The hour label ends in '时'. For "13时" the marker sits at index 2, so the
                // substring "13" gives Hour 13. A missing marker, or one at index 0, leaves Hour
                // at 0.
                var idx = arry[1].IndexOf('时');
                if (idx> 0)
                {
                    Hour = MyConvert.ToInt(arry[1].Substring(0, idx));
                }
            }
        }
        /// <summary>
        /// 投放终端平台(1. PC 8.移动 20.其他)
        /// </summary>
        public int Device { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId
        {
            get
            {
                return ToLong(Index.PlanIdIdx);
            }

        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName
        {
            get
            {
                return ToValueOriginal(Index.PlanNameIdx);
            }
        }
        /// <summary>
        /// 小时
        /// </summary>
        public int Hour { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// 展现数
        /// </summary>
        public int Display
        {
            get
            {
                return ToInt(Index.DisplayIdx);
            }
        }
        /// <summary>
        /// 点击数
        /// </summary>
        public int Click
        {
            get
            {
                return ToInt(Index.ClickIdx);
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public double Cost
        {
            get
            {
                return ToDouble(Index.CostIdx);
            }
        }

        public PlanHourReport ToModel()
        {
            return new PlanHourReport
            {
                Device = Device,
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
                Date = Date,
                Hour = Hour,
                Display = Display,
                Click = Click,
                Cost = Cost,
            };
        }
    }
}
