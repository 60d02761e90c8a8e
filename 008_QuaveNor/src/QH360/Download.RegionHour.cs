/*
 * Maps rows from the 360 report service into this project's report models: city-level unit rows
 * become GroupRegionReport, and hourly rows become account-level or plan-level hour reports. Each
 * mapper takes the account id and device from its arguments and copies views, clicks and cost from
 * the row. Only the region mapper does any lookup, resolving province and city codes through
 * RegionManager with fallbacks.
 */
using System;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Model;
using jw = QuaveNor.Baidu.Feed;
using pt = QuaveNor.QH360.Api.ReportService;
using rt = QuaveNor.QH360.Api.AccountService;
using ini = QuaveNor.Ellanix;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360下载类
    /// </summary>
    public partial class Download : BasicApiQH360
    {
        //调用此方法获取单元地域信息
        private static GroupRegionReport GetRegionReport(pt.reportCityInfo info, long accountId, int device, DateTime? date = null)
        {
            GroupRegionReport dm = new GroupRegionReport();
            dm.AccountId = accountId;
            dm.Device = device;

            dm.PlanId = info.campaignId;
            dm.PlanName = info.campaignName;

            dm.GroupId = info.groupId;
            dm.GroupName = info.groupName;
            // The names 全国, 其他地区 and 统计数据缺失 are looked up at city level, and all others at
            // province level. Every 省 and 市 is stripped first, so "北京市" is looked up as "北京".
            dm.Prov = (info.provinceName == "全国" || info.provinceName == "其他地区" || info.provinceName == "统计数据缺失") ? RegionManager.ToCode(EPlatform.QH360, ERegionLevel.City, info.provinceName.Replace("省", "").Replace("市", "")) : RegionManager.ToCode(EPlatform.QH360, ERegionLevel.Province, info.provinceName.Replace("省", "").Replace("市", ""));
            dm.ProvName = info.provinceName;
            // Code 0 set for 其他地区 is always replaced by the fallback block below.
            dm.City = info.cityName == "其他地区" ? 0 : RegionManager.ToCode(EPlatform.QH360, (int)info.cityId);
            dm.CityName = info.cityName;

            // A supplied date overrides the row's own date.
            dm.Date = date.HasValue ? date.Value : info.date;

            dm.Click = info.clicks;
            dm.Cost = info.totalCost;
            dm.Display = info.views;

            // 城市id无法关联，需要根据城市名称查找出城市CODE
            if (info.provinceName == info.cityName)
            {
                // When the province and city names match, the province code wins over the cityId
                // lookup.
                dm.City = dm.Prov;
            }
            if (info.cityName == "其他地区" || string.IsNullOrEmpty(info.cityName))
            {
                // Appends 市 to the stripped province name, e.g. "北京市" → "北京" → "北京市", and retries
                // at city level.
                dm.City = RegionManager.ToCode(EPlatform.QH360, ERegionLevel.City, info.provinceName.Replace("省", "").Replace("市", "") + "市");
                // A result of -1 is treated as not found, so the province code is used.
                if (dm.City == -1)
                {
                    dm.City = dm.Prov;
                }
            }

            return dm;
        }
        //调用此方法获取账户小时信息
        private static AccountHourReport GetAccountHourReport(pt.reportHourListInfo info, long accountId, int device)
        {
            AccountHourReport dm = new AccountHourReport();
            // Only this mapper sets Plat.
            dm.Plat = (int)EPlatform.QH360;
            dm.Device = device;
            dm.AccountId = accountId;

            // Hourly rows carry their date in a form parsed by MyConvert.ToDateTime.
            dm.Date = MyConvert.ToDateTime(info.date);
            dm.Hour = info.hour;

            dm.Display = info.views;
            dm.Click = info.clicks;
            dm.Cost = info.totalCost;

            return dm;
        }
        //调用此方法获取计划小时信息
        private static PlanHourReport GetPlanHourReport(pt.reportHourListInfo info, long accountId, int device)
        {
            PlanHourReport dm = new PlanHourReport();
            dm.Device = device;
            dm.AccountId = accountId;

            dm.PlanId = info.campaignId;
            dm.PlanName = info.campaignName;
            dm.Date = MyConvert.ToDateTime(info.date);
            dm.Hour = info.hour;
            dm.Display = info.views;
            dm.Click = info.clicks;
            dm.Cost = info.totalCost;

            return dm;
        }
    }
}
