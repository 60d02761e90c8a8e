/*
 * Holds one row of campaign import data, with plan, group, creative and targeting settings all
 * kept as plain strings. Values are stored exactly as set, with no parsing or validation here. The
 * one method, BindSchedule, turns a list of weekly schedule entries into a compact text form. It
 * reads only each entry's Week and its Hour flag array, and changes no state of the row, so it can
 * be called at any time.
 */
using System;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MImport
    {
        public string AccountId { get; set; }
        public string AccountName { get; set; }
        public string PlanName { get; set; }
        public string Subject { get; set; }
        public string AppName { get; set; }
        public string OpenUrl { get; set; }
        public string AppUrl { get; set; }
        public string CampaignType { get; set; }
        /// <summary>
        /// Budget, Bid and the other numeric-looking settings are text, so a value like "abc" or ""
        /// is kept unchanged.
        /// </summary>
        public string Budget { get; set; }
        public string EshopType { get; set; }
        public string Bgtctltype { get; set; }
        public string PromoteTime { get; set; }
        public string Schedule { get; set; }
        public string PlanPause { get; set; }
        public string GroupName { get; set; }
        public string Ftypes { get; set; }
        public string DeliveryType { get; set; }
        public string Bidtype { get; set; }
        public string PayMode { get; set; }
        public string Linktype { get; set; }
        public string LpLink { get; set; }
        public string ConvertName { get; set; }
        public string TargetConvert { get; set; }
        public string Bid { get; set; }
        public string OcpcBid { get; set; }
        public string OptimizeDeepTrans { get; set; }
        public string DeepTransType { get; set; }
        public string DeepOcpcBid { get; set; }
        public string AtpFeedId { get; set; }
        public string DeeplinkOnly { get; set; }
        public string MediaPackage { get; set; }
        public string Region { get; set; }
        public string Age { get; set; }
        public string Sex { get; set; }
        public string LifeStage { get; set; }
        public string Education { get; set; }
        public string NewInterests { get; set; }
        public string Keywords { get; set; }
        public string Crowd { get; set; }
        public string ShopCrowd { get; set; }
        public string ExcludeCrowd { get; set; }
        public string ExcludeTrans { get; set; }
        public string ExcludeTransFilterTime { get; set; }
        public string EshopCrowds { get; set; }
        public string Device { get; set; }
        public string Version { get; set; }
        public string App { get; set; }
        public string Network { get; set; }
        public string AutoExpansion { get; set; }
        public string GroupPause { get; set; }
        public string IdeaName { get; set; }
        public string IdeaType { get; set; }
        public string Materialstyle { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Image1 { get; set; }
        public string Image2 { get; set; }
        public string Image3 { get; set; }
        public string Video { get; set; }
        public string Kaiping { get; set; }
        public string Banner { get; set; }
        public string Brand { get; set; }
        public string UserPortrait { get; set; }
        public string Url { get; set; }
        public string DownloadUrl { get; set; }
        public string NaUrl { get; set; }
        public string MonitorUrl { get; set; }
        public string ExposureUrl { get; set; }
        public string IdeaPause { get; set; }
        public string ULink { get; set; }
        public string ULinkScheme { get; set; }

        // The plan fields SmartExport's row filler (ExportHelper.SmartExportGrid) sets.
        public string WebSite { get; set; }
        public string PlaceList { get; set; }
        public string PlaceNumber { get; set; }

        /// <summary> The schedule as text: each day with its open hours, days joined by ";", e.g. "1:8,9,10;2:8". </summary>
        public string BindSchedule(System.Collections.Generic.List<QuaveNor.Model.PlanSchedule> schedules)
        {
            // A null list and an empty list both give an empty string, because string.Join over no
            // items also returns "".
            if (schedules == null)
            {
                return string.Empty;
            }
            // Each hour is listed by its index in the Hour array, and only flags equal to 1 count,
            // so any other value, such as 0 or 2, means closed. For example, Week 1 with Hour
            // [0,0,1,1] gives "1:2,3". A day whose Hour is null or empty gives "1:" with nothing
            // after the colon. Days keep their list order, and a repeated week appears twice.
            return string.Join(";", schedules.Select(day => day.Week + ":" + string.Join(",", Enumerable.Range(0, day.Hour?.Length ?? 0).Where(hour => day.Hour[hour] == 1))));
        }
    }
}
