/*
 * Plain data classes with no behaviour of their own. ConfContent bundles the settings of one crowd
 * configuration, optionally with a TargetConf. The view objects describe recommended crowds as a
 * three-level group tree. The last few classes carry the ids sent in delete requests and the ids
 * returned after a delete.
 */
using QuaveNor.Lanmenia;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Every value-type member is nullable, so an unset field can be told apart from zero or a
    /// default enum value. Arrays and strings may also be null, so readers must check before use.
    /// </summary>
    public class ConfContent
    {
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
        /// A jagged array, so each inner array can have its own length; the same holds for
        /// ExcludeList.
        /// </summary>
        public int[][] IncludeList { get; set; }

        public int[][] ExcludeList { get; set; }

        /// <summary>
        /// 种子人群id
        /// </summary>
        public int? SeedId { get; set; }

        /// <summary>
        /// 种子人群类型
        /// </summary>
        public int? SeedType { get; set; }

        public string SeedConf { get; set; }

        public TargetConf TargetConf { get; set; }

        public int? AudienceSize { get; set; }

        public int[] RecommendedCrowdIds { get; set; }
        
        public int? AddType { get; set; } // 添加类型

        /// <summary>
        /// 关键词匹配类型，可选
        /// </summary>
        public EMatchType? MatchType { get; set; }

        /// <summary>
        /// 关键词时间衰减，可选
        /// </summary>
        public EKeywordTimeDelta? KeywordTimeDelta { get; set; }
    }

    public class TargetConf
    {
        public string DeviceType { get; set; }

        public bool IncludeSeed { get; set; }
    }

    public class RecommendedCrowdVO
    {
        public int Id { get; set; }

        public string ShowText { get; set; }

        public int Coverage { get; set; }
    }

    /// <summary>
    /// The tree is nested: a level-1 entry holds level-2 entries, and each of those holds level-3
    /// entries. Only the third level carries a GroupId; the upper levels hold just names.
    /// </summary>
    public class RecommendedCrowdGroupLevel1VO
    {
        public string Name1 { get; set; }

        public GroupLevel2[] GroupLevel2List { get; set; }
    }
    public class DedicatedRecommendedCrowdGroupVO
    {
        public int GroupId { get; set; }

        public string Name { get; set; }
    }

    public class GroupLevel2
    {
        public string Name2 { get; set; }

        public GroupLevel3[] GroupLevel3List { get; set; }
    }

    public class GroupLevel3
    {
        public int GroupId { get; set; }

        public string Name3 { get; set; }
    }

    /// <summary>
    /// Serializable affects only runtime serialization; under Newtonsoft's default naming the
    /// lowercase property name is also the JSON key.
    /// </summary>
    [Serializable]
    public class AudienceDelete
    {
        public long[] audiencePackageIds { get; set; } // 要删除的人群包ID
    }

    /// <summary>
    /// Id is marked JsonIgnore so Newtonsoft writes the value once under the lowercase id, not
    /// twice under both id and Id.
    /// </summary>
    public class DeleteStringIdReturnItem
    {
        public string id { get; set; } // 已删除的人群ID
        // The form 065 VideoControl reads a deleted video's id in: the same id.
        [Newtonsoft.Json.JsonIgnore]
        public string Id => id;
    }

    public class DeleteReturnItem
    {
        public long id { get; set; } // 已删除的人群ID
    }

    public class DeleteItem
    {
        public long id { get; set; } // 要删除的人群ID
    }
}
