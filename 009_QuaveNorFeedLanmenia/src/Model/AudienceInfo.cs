/*
 * Holds one audience package's descriptive, status, size and permission fields as a plain data
 * object with no methods or validation. Every property is nullable or a reference type, so a field
 * that is never assigned stays null rather than becoming zero or false. Three array properties
 * hold further AudienceInfo instances, so nested audiences share this same shape and can nest
 * again.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    using System;

    public class AudienceInfo
    {
        public long? Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The int? codes here and below are stored exactly as given, and nothing in this class
        /// maps them to names or checks their range.
        /// </summary>
        public int? PackageType { get; set; }
        public int? PackageCustomType { get; set; }
        public int? PackageSource { get; set; }
        public string GroupName { get; set; }
        public DateTime? CreateTime { get; set; }
        public DateTime? ModifyTime { get; set; }
        public DateTime? ExpireTime { get; set; }
        public DateTime? PushTime { get; set; }
        public int? PackageStatus { get; set; }
        public int? PushStatus { get; set; }
        public int? UploadSize { get; set; }
        public int? AudienceSize { get; set; }
        public int? CoverageSize { get; set; }
        public string Tags { get; set; }
        public int? WithCampaign { get; set; }
        /// <summary>
        /// 匹配模型信息
        /// </summary>
        public AudienceInfo[] LookAlikeAudienceVOList { get; set; }
        /// <summary>
        /// 组合定向信息
        /// </summary>
        public AudienceInfo[] CombinationAudienceVOList { get; set; }
        /// <summary>
        /// Each bool? has three states, so null (not set) stays distinct from false.
        /// </summary>
        public bool? CanPush { get; set; }
        public bool? CanLookAlike { get; set; }
        public bool? CanCopy { get; set; }
        public bool? CanDelete { get; set; }
        public bool? CanCombine { get; set; }
        /// <summary>
        /// 是否被定向计划包含
        /// </summary>
        public string WithSchedule { get; set; }
        public string ConfContent { get; set; }
        /// <summary>
        /// 定向列表信息
        /// </summary>
        public AudienceInfo[] TargetingAudienceVOList { get; set; }
        /// <summary>
        /// Stays null when unassigned, because the class never creates an empty array itself.
        /// </summary>
        public long[] ShareTargetAccountIdList { get; set; }
        public bool? CanShare { get; set; }
        public bool? HasDataReport { get; set; }
        public int? IosCoverageSize { get; set; }
        public int? AndroidCoverageSize { get; set; }
        public string Creator { get; set; }
        public string CreatorRole { get; set; }
        public string ComputeErrorCause { get; set; }
    }
}
