/*
 * Wraps one row of a plan-level region report file and exposes its cells as typed values through
 * the column positions in a RegionReportIndex. Each getter parses its cell anew on access. The
 * province code is derived from the city code rather than read from the file, while the province
 * name is read directly. Device and AccountId stay zero unless the creator sets them. ToModel
 * copies every field into a PlanRegionReport.
 */
using System;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Velsalix.Api;

namespace QuaveNor.Velsalix
{
    public class AdapterPlanRegionReportFile : BasicAdapterFileVelsalix<RegionReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanRegionReport>
    {
        public AdapterPlanRegionReportFile(string[] values, RegionReportIndex index)
            : base(values, index)
        {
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
        /// 省份 地域描述 数据范围：不限
        /// </summary>
        public int Prov
        {
            get
            {
                // Looks up the already converted city under EPlatform.Standard and returns its
                // parent's code. If the region or its parent is missing, the city code is returned
                // unchanged.
                var r = RegionManager.GetRegion(EPlatform.Standard, City);
                return r?.Parent?.Code ?? City;
            }

        }
        /// <summary>
        /// 省份 地域描述 数据范围：不限
        /// </summary>
        public string ProvName
        {
            get
            {
                return TotValue(Index.ProvNameIdx);
            }
        }
        /// <summary>
        /// 城市 地域描述 数据范围：不限
        /// </summary>
        public int City
        {
            get
            {
                // Translates the raw cell from VelsaLix codes into the shared codes that Prov
                // looks up, so both must use the same code space.
                return RegionManager.ToCode(EPlatform.VelsaLix, ToInt(Index.CityIdx));
            }
        }
        /// <summary>
        /// 城市 地域描述 数据范围：不限
        /// </summary>
        public string CityName
        {
            get
            {
                return TotValue(Index.CityNameIdx);
            }
        }
        /// <summary>
        /// 投放日期
        /// </summary>
        public DateTime Date
        {
            get
            {
                // The whole cell is parsed as the date. This differs from the hourly report, whose
                // date cell also carries an hour label.
                return ToDateTime(Index.DateIdx);
            }

        }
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

        public PlanRegionReport ToModel()
        {
            // Prov evaluates City again, so the city cell is converted twice per model.
            return new PlanRegionReport
            {
                Device = Device,
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
                Prov = Prov,
                ProvName = ProvName,
                City = City,
                CityName = CityName,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
            };
        }
    }
}
