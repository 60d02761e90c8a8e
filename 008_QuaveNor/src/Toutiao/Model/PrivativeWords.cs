using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// Negative words of one campaign (group), as 025 DataMethods.SitesWords stores them in GroupPrivativeWord;
    /// written from that caller.
    /// </summary>
    [Serializable]
    public class CampaignsPrivative
    {
        public long CampaignId { get; set; }

        /// <summary>
        /// 短语否定词
        /// </summary>
        public string PhraseWords { get; set; }

        /// <summary>
        /// 精确否定词
        /// </summary>
        public string PreciseWords { get; set; }
    }

    /// <summary>
    /// A campaign's answer to a negative-word change: the words that were taken sit in SuccessWords
    /// (null when none); written from 025 DataMethods.SitesWords.
    /// </summary>
    [Serializable]
    public class CampaignSuccessList
    {
        public long CampaignId { get; set; }

        public CampaignsPrivative SuccessWords { get; set; }
    }

    /// <summary>
    /// Negative words of one ad (plan), as 025 DataMethods.SitesWords stores them in PlanPrivativeWord;
    /// written from that caller.
    /// </summary>
    [Serializable]
    public class AdsPrivative
    {
        public long AdId { get; set; }

        public string PhraseWords { get; set; }

        public string PreciseWords { get; set; }
    }

    /// <summary>
    /// One landing-page group (tools landing_group answer: group_id, group_title, group_url,
    /// group_status, group_flow_type, sites), as 025 DataMethods.SitesWords stores it in MaterialLandingGroup.
    /// </summary>
    [Serializable]
    public class LandingGroupInfo
    {
        public long GroupId { get; set; }

        public string GroupTitle { get; set; }

        public string GroupUrl { get; set; }

        public string GroupStatus { get; set; }

        public string GroupFlowType { get; set; }

        /// <summary>
        /// The group's sites as stored in the Sites column.
        /// </summary>
        public string Sites { get; set; }
    }

    /// <summary>
    /// One event asset (tools event_assets answer), as 025 DataMethods.SitesWords stores it in
    /// MaterialEventAssets; written from that caller (DownlaodUrl keeps the caller's spelling).
    /// </summary>
    [Serializable]
    public class ToolsEventAssetsInfo
    {
        public long AssetId { get; set; }

        public string AssetName { get; set; }

        public string AssetType { get; set; }

        public string AppType { get; set; }

        public string DownlaodUrl { get; set; }

        public string AppId { get; set; }

        public string PackageId { get; set; }

        public string PackageName { get; set; }
    }
}
