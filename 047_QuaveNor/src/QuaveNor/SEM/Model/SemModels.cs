using System;

// Search-ad (SEM) models that the callers named under QuaveNor.SEM.Model and that have no twin in
// QuaveNor.Model (008), the namespace that holds the other SEM models and that the callers now use.
// Written from their callers (Prilarix.BllSEM, Data.V3.SEM, the Baidu SEM editor): only the members
// those callers read or set.
namespace QuaveNor.Model
{
    /// <summary>
    /// 图片库中的一张图片（Picture 表）。
    /// </summary>
    [Serializable]
    public class ImageInfo
    {
        public long PicId { get; set; }
        public string PicUrl { get; set; }
        public string Tags { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>来源</summary>
        public int Source { get; set; }
        public DateTime AddTime { get; set; }
        public DateTime UpdateTime { get; set; }
    }

    /// <summary>
    /// 图片与单元的关联（PictureList 表）。
    /// </summary>
    [Serializable]
    public class PictureGroupRelation
    {
        public long PicId { get; set; }
        public long GroupId { get; set; }
        public int Type { get; set; }
        public int Status { get; set; }
        public DateTime AddTime { get; set; }
        public DateTime UpdateTime { get; set; }
    }

    /// <summary>
    /// 图片ID与本地素材文件（MD5 名）的对应（ImagesMd5 表）。
    /// </summary>
    [Serializable]
    public class ImageMd5Info
    {
        public long ImageId { get; set; }
        public string Md5 { get; set; }
        /// <summary>扩展名</summary>
        public string Extension { get; set; }
    }

    /// <summary>
    /// 图片连同其本地素材文件的信息。
    /// </summary>
    [Serializable]
    public class ImageFileInfo
    {
        public long PicId { get; set; }
        /// <summary>图片ID、MD5 与素材目录（SEM DataMethods.GetImageMd5DetailEvent 填写）</summary>
        public long ImageId { get; set; }
        public string Md5 { get; set; }
        public string MaterialPath { get; set; }
        /// <summary>本地素材文件路径（不含扩展名）</summary>
        public string Path { get; set; }
        public string Extension { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Tags { get; set; }
        /// <summary>本地素材文件路径（含扩展名；014 DataMethods+Delegates MapImageFileInfo 填写）</summary>
        public string FullFile { get; set; }
        public string PicUrl { get; set; }
        public int Source { get; set; }
        public DateTime AddTime { get; set; }
        public DateTime UpdateTime { get; set; }
    }

    /// <summary>
    /// 标签（Tabs 表）。
    /// </summary>
    [Serializable]
    public class TabsInfo
    {
        public long TabId { get; set; }
        public string TabName { get; set; }
        public string tabColor { get; set; }
        public int IdType { get; set; }
    }

    /// <summary>
    /// 目标转化包（oCPC 投放包）。
    /// </summary>
    [Serializable]
    public class TargetPackageInfo
    {
        public long AccountId { get; set; }
        public long TargetPackageId { get; set; }
        public string TargetPackageName { get; set; }
        public int? OcpcBidType { get; set; }
        public int? EquipmentType { get; set; }
        public double? OcpcBid { get; set; }
        public double? EcpcMaxBidRatio { get; set; }
        public double? EcpcMinBidRatio { get; set; }
        /// <summary>绑定范围</summary>
        public TargetPackageBindInfo[] Scope { get; set; }
        /// <summary>数据来源与转化类型</summary>
        public TargetPackageDataflowInfo[] DataFlowData { get; set; }
        public int? DataFlow { get; set; }
        public int? OcpcStage { get; set; }
        public int? AdoptNoThreshold { get; set; }
        public int? Astat { get; set; }
        public string WiseAuditTime { get; set; }
        public int[] AssistTransTypes { get; set; }
        public int? PackageStatus { get; set; }
        public double? OcpcDeepCpa { get; set; }
        public int? DeepTypeStat { get; set; }
        public int? TransType { get; set; }
    }

    /// <summary>
    /// 目标转化包的一个绑定对象：Level 为层级（2 为计划），LevelId 为其ID。
    /// </summary>
    [Serializable]
    public class TargetPackageBindInfo
    {
        public int Level { get; set; }
        public long? LevelId { get; set; }
    }

    /// <summary>
    /// 目标转化包的一个数据来源及其转化类型。
    /// </summary>
    [Serializable]
    public class TargetPackageDataflowInfo
    {
        public int DataFlow { get; set; }
        public int[] TransType { get; set; }
    }

    /// <summary>
    /// 创意推荐（优化建议）及其推荐素材。
    /// </summary>
    [Serializable]
    public class IdeaRecommendInfo
    {
        public long adviceId { get; set; }
        public string adviceKey { get; set; }
        public string adviceName { get; set; }
        public string adviceOutline { get; set; }
        public int? adviceType { get; set; }
        public string attributes { get; set; }
        public string effect { get; set; }
        public bool? haveDetailPage { get; set; }
        public string logicDesc { get; set; }
        public IdeaRecommendContent content { get; set; }
    }

    [Serializable]
    public class IdeaRecommendContent
    {
        public IdeaRecommendMaterial[] materialList { get; set; }
    }

    [Serializable]
    public class IdeaRecommendMaterial
    {
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long IdeaId { get; set; }
        public long? McId { get; set; }
        public string CreativeMd5 { get; set; }
        public string Title { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string CrowdAttentionSellPoint { get; set; }
        public long? Click { get; set; }
        public double? Ctr { get; set; }
        public int? DevicePreference { get; set; }
        public string PcDestinationUrl { get; set; }
        public string PcDisplayUrl { get; set; }
        public string MobileDestinationUrl { get; set; }
        public string MobileDisplayUrl { get; set; }
    }
}
