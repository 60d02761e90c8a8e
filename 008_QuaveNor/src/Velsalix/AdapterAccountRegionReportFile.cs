/*
 * Wraps one row of an account-level region report file, already split into string cells, and
 * exposes each cell as a typed property through the column positions held in a RegionReportIndex.
 * Each getter parses its cell anew on every access, and nothing is cached. Plat, Device and
 * AccountId are not read from the row, so they stay zero unless the creator sets them. ToModel
 * copies everything into an AccountRegionReport.
 */
using System;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Velsalix.Api;

namespace QuaveNor.Velsalix
{
    public class AdapterAccountRegionReportFile : BasicAdapterFileVelsalix<RegionReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountRegionReport>
    {
        public AdapterAccountRegionReportFile(string[] values, RegionReportIndex index)
            : base(values, index)
        {
        }
        /// <summary>
        /// 投放平台
        /// </summary>
        public int Plat { get; set; }
        /// <summary>
        /// 投放终端平台(1. PC 8.移动 20.其他)
        /// </summary>
        public int Device { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 省份 地域描述 数据范围：不限
        /// </summary>
        public int Prov
        {
            get
            {
                // The province is derived from the converted city code: its region is looked up
                // under EPlatform.Standard and the parent's code is taken. When no region or no
                // parent is found, the city code itself is returned, so a code with no parent maps
                // to itself.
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
                // The raw numeric cell is translated from VelsaLix codes into the shared code
                // space that Prov looks up.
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

        public AccountRegionReport ToModel()
        {
            // Each getter runs once here, but Prov evaluates City again, so the city cell is
            // converted twice per model.
            return new AccountRegionReport
            {
                Plat = Plat,
                Device = Device,
                AccountId = AccountId,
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
