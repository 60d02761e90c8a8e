/*
 * Holds the settings for one delivery strategy: the subject type as a public field, and the
 * account, optimisation target, OCPC type, landing page, bid, links, app details and
 * conversion-tracking flags as mutable properties. Copy gives callers an independent instance they
 * can edit without altering the source's own values, apart from the shared page item.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon
{
    /// <summary>
    /// Settings of one delivery strategy; Copy duplicates them.
    /// </summary>
    public class StrategyDistri
    {
        /// <summary>
        /// A public field, unlike the other members.
        /// </summary>
        public EType.ESubjectType eSubjectType;
        /// <summary>
        /// Strings are immutable, so a strategy and its copy sharing the same string values cannot
        /// affect each other.
        /// </summary>
        public string StrategyName { get; set; }
        /// <summary>
        /// Nullable, so a strategy may carry no account ID; Copy passes a null through unchanged.
        /// </summary>
        public long? AccID { get; set; }
        public SDK.Feed.Baidu.EOptTarget OptType { get; set; }
        public SDK.Baidu.Feed.Model.OCPCType OcpcType { get; set; }
        public ModuleSitePageItem ModuleSite { get; set; }
        public int DeliveryModeType { get; set; }
        /// <summary>
        /// 出价,客户填写 ,单位:元
        /// </summary>
        public double Bid { get; set; }
        public int UrlType { get; set; }
        /// <summary>
        /// 转化名称
        /// </summary>
        public string ConvertName { get; set; }
        /// <summary>
        /// 推广落地页URL
        /// </summary>
        public string PromoteURL { get; set; }
        public string ClickMonitorURL { get; set; }
        public string ApplicationName { get; set; }
        public SDK.Baidu.Feed.Model.AppinfoType AppinfoType { get; set; }
        /// <summary>
        /// 下载url
        /// </summary>
        public string DownloadUrl { get; set; }
        /// <summary>
        /// APP唤起出错后跳转的url
        /// </summary>
        public string AppStartUrl { get; set; }
        public string ExposureURL { get; set; }
        public string ULink { get; set; }
        public string UlkScheme { get; set; }
        /// <summary>
        /// 是否启用转化跟踪
        /// </summary>
        public bool IsAddTick { get; set; }
        public bool IsAddTickExhibition { get; set; }

        /// <summary>
        /// Shallow copy of all fields; ModuleSite is shared by reference with the source.
        /// </summary>
        public StrategyDistri Copy()
        {
            if (this == null) return null;
            // Each of the 21 members, including the eSubjectType field, is assigned here; a member
            // added to the class must also be added here, or copies will hold that member's
            // default value.
            return new StrategyDistri()
            {
                AccID = this.AccID,
                OptType = this.OptType,
                StrategyName = this.StrategyName,
                ConvertName = this.ConvertName,
                IsAddTick = this.IsAddTick,
                OcpcType = this.OcpcType,
                PromoteURL = this.PromoteURL,
                ModuleSite = this.ModuleSite,
                Bid = this.Bid,
                ApplicationName = this.ApplicationName,
                AppinfoType = this.AppinfoType,
                ClickMonitorURL = this.ClickMonitorURL,
                DownloadUrl = this.DownloadUrl,
                UrlType = this.UrlType,
                eSubjectType = this.eSubjectType,
                DeliveryModeType = this.DeliveryModeType,
                AppStartUrl = this.AppStartUrl,
                ExposureURL = this.ExposureURL,
                ULink = this.ULink,
                UlkScheme = this.UlkScheme,
                IsAddTickExhibition = this.IsAddTickExhibition
            };
        }
    }
}
