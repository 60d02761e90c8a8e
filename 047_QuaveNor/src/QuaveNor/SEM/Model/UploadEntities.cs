using QuaveNor.Model;
using QuaveNor.SEM.Baidu;

namespace QuaveNor.SEM.Model
{
    /// <summary>
    /// 百度搜索推广图片创意新增请求。Written from its caller (028 UploadManager.Adgroups/.Constructors): a batch of segments.
    /// </summary>
    public class ImageSegmentAdd
    {
        public AddImageSegmentType[] AddSegmentRequestTypes { get; set; }
    }

    /// <summary>
    /// 新增的图片创意：类型、描述与 Base64 图片内容（028 UploadManager.Keywords fills it from ImageSegmentEditor）。
    /// </summary>
    public class AddImageSegmentType
    {
        public long SegmentType { get; set; }
        public string[] Desc { get; set; }
        public string SrcImageContent { get; set; }
    }

    /// <summary>
    /// 图片创意编辑请求（028 UploadManager.Keywords）。
    /// </summary>
    public class ImageSegmentEdit
    {
        public ImageSegmentInfo[] SegmentTypes { get; set; }
    }

    /// <summary>
    /// 图片创意编辑项：图片ID与描述（028 UploadManager.Keywords fills it from ImageSegmentEditor; the stored
    /// segment of the list is QuaveNor.SEM.Baidu.ImageSegmentInfo）。
    /// </summary>
    public class ImageSegmentInfo
    {
        public long SegmentId { get; set; }
        public string[] Desc { get; set; }
    }

    /// <summary>
    /// 百度搜索推广目标包（OCPC）新增/编辑请求。Written from its caller (028 UploadManager.TargetPackages): the
    /// fields it fills from OcpcEditor/OcpcList.
    /// </summary>
    public class TargetPackageEdit
    {
        public long? AccountId { get; set; }
        public long? TargetPackageId { get; set; }
        public string TargetPackageName { get; set; }
        public TargetPackageBindInfo[] Scope { get; set; }
        public TargetPackageDataflowInfo[] DataFlowData { get; set; }
        public int? OcpcBidType { get; set; }
        public double? OcpcBid { get; set; }
        public int? EquipmentType { get; set; }
        public int DeepTransTypeMode { get; set; }
        public int[] AssistTransTypes { get; set; }
        public int? OcpcDeepCpa { get; set; }
        public int? AdoptNoThreshold { get; set; }
    }
}
