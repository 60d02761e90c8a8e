/*
 * Plain data classes with public get/set properties and no behavior, which hold the fields for
 * editing an audience package. PackageEdit holds one ConfContent, which in turn holds one
 * TargetConf. The remaining classes carry recommended-crowd entries and crowd groups. Most scalar
 * properties are nullable, so an unset value can be told apart from zero or false.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model {
    public class PackageEdit {
        public long? PackageId { get; set; }
        public EAudiencePackageType? PackageType { get; set; }
        public string Name { get; set; }
        public string GroupName { get; set; }
        public string Tags { get; set; }
        public ConfContent ConfContent { get; set; }
    }
    public class ConfContent {
        public int? Version { get; set; }
        public ECodeType? CodeType { get; set; }
        public string FileName { get; set; }
        public string FileToken { get; set; }
        public int? UploadSize { get; set; }
        public long[] CampaignIds { get; set; }
        public EBehavior? Behavior { get; set; }
        public int? TimeRange { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public string Operator { get; set; }
        public int? Value { get; set; }
        public int[] IndustryIds { get; set; }
        public EPrecision? Precision { get; set; }
        /// <summary>
        /// Jagged arrays: each inner array has its own length and may itself be null, so code
        /// reading these must check both levels.
        /// </summary>
        public int[][] IncludeList { get; set; }
        public int[][] ExcludeList { get; set; }
        public int? SeedId { get; set; }
        public int? SeedType { get; set; }
        public string SeedConf { get; set; }
        public TargetConf TargetConf { get; set; }
        public int? AudienceSize { get; set; }
        public int[] RecommendedCrowdIds { get; set; }
        public int? AddType { get; set; }
        public EMatchType? MatchType { get; set; }
        public EKeywordTimeDelta? KeywordTimeDelta { get; set; }

    }
    public class TargetConf {
        public string DeviceType { get; set; }
        /// <summary>
        /// Unlike most flags here, this bool is not nullable, so an unset value reads as false.
        /// </summary>
        public bool IncludeSeed { get; set; }
    }
    public class RecommendedCrowdVO {
        public int Id { get; set; }
        public string ShowText { get; set; }
        /// <summary>
        /// Non-nullable int, so a missing coverage reads as 0.
        /// </summary>
        public int Coverage { get; set; }
    }
    public class RecommendedCrowdGroupLevel1VO {
        public string Name1 { get; set; }
        public GroupLevel2[] GroupLevel2List { get; set; }
    }
    public class DedicatedRecommendedCrowdGroupVO {
        public int GroupId { get; set; }
        public string Name { get; set; }
    }
}
