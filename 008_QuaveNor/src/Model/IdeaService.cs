using System;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Model
{
    /// <summary>
    /// 编辑创意必填字段
    /// </summary>
    [Serializable]
    public class IdeaBfEdit
    {
        /// <summary>
        /// 推荐计划 Id。
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 创意 Id。
        /// </summary>
        public long? IdeaId { get; set; }
        /// <summary>
        /// 推荐单元 Id。
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 创意名称。
        /// </summary>
        public string IdeaName { get; set; }
        /// <summary>
        /// 模板样式ID。查看模板样式ID列表。
        /// </summary>
        public long? Materialstyle { get; set; }
        /// <summary>
        ///  是否暂停该创意。
        /// </summary>
        public bool? Pause { get; set; }
        /// <summary>
        /// 创意样式。
        /// </summary>
        public QuaveNor.Baidu.Feed.Model.Material Material { get; set; }
        /// <summary>
        /// 物料支持的投放资源形式，取值含义：
        /// 0- Feed
        /// 1- Wendy
        /// 4- 开屏
        /// 7- 图片库
        /// 9- 回头客
        /// 16- 应用宝
        /// </summary>
        public int? ShowMt { get; set; }
        /// <summary>
        /// 落地页链接。
        /// </summary>
        public long? Pageid { get; set; }
        /// <summary>
        /// 创意类型
        /// </summary>
        public int ideaType { get; set; }

        /// <summary>013 ModuleCopyIdea's name for ideaType.</summary>
        public int IdeaType { get => ideaType; set => ideaType = value; }

        /// <summary>A shallow copy, as 013 MFastAdd.Copy takes one of each idea.</summary>
        public IdeaBfEdit Copy() => (IdeaBfEdit)MemberwiseClone();
    }
    /// <summary>
    /// 删除创意
    /// </summary>
    [Serializable]
    public class IdeaDelete
    {
        /// <summary>
        /// 要删除的创意 Id 数组。
        /// </summary>
        public long[] IdeaIds { get; set; }
    }

    /// <summary>
    /// Full creative record shared through the IIdeaInfo interface and marked Serializable, so
    /// every field type must stay serializable. Numeric and bool fields are nullable, so an unset
    /// value stays distinct from 0 or false. Array fields such as Tabs and the library relations
    /// can be null, and callers must handle that case. AddTime is a DateTime? while UpdateTime is a
    /// plain string, so the two timestamps cannot be compared or sorted the same way without
    /// parsing UpdateTime first.
    /// </summary>
    [Serializable]
    public partial class IdeaInfo : QuaveNor.Interface.IIdeaInfo
    {
        /// <summary>
        /// Nullable, so a record built without a platform keeps null rather than 0.
        /// </summary>
        public int? PlatId { get; set; }

        /// <summary>
        /// Nullable like the other ids. Null means the account was not filled in, not account 0.
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// 创意 ID
        /// </summary>
        public long? IdeaId { get; set; }

        /// <summary>
        ///  推荐单元 ID
        /// </summary>
        public long? GroupId { get; set; }

        /// <summary>
        /// 创意标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 创意描述一
        /// </summary>
        public string Description1 { get; set; }

        /// <summary>
        /// 创意移动落地页
        /// </summary>
        public string MobileDestinationUrl { get; set; }

        /// <summary>
        /// 移动展示 URL
        /// </summary>
        public string MobileDisplayUrl { get; set; }

        /// <summary>
        /// 是否暂停该创意
        /// </summary>
        public bool? Pause { get; set; }

        /// <summary>
        /// 创意状态
        /// </summary>
        public int? Status { get; set; }

        /// <summary>
        /// 创意描述二
        /// </summary>
        public string Description2 { get; set; }

        /// <summary>
        /// 创意PC落地页
        /// </summary>
        public string PcDestinationUrl { get; set; }

        /// <summary>
        /// PC展示 URL
        /// </summary>
        public string PcDisplayUrl { get; set; }

        /// <summary>
        /// 创意描述一，发生裁切后的版本
        /// </summary>
        public string Description1Cut { get; set; }


        /// <summary>
        /// 创意生效设备类型
        /// 0-PC+移动
        /// 1-PC
        /// 2-移动
        /// </summary>
        public int? DevicePreference { get; set; }

        /// <summary>
        /// 创意展现位置
        /// </summary>
        public int[] Tabs { get; set; }

        /// <summary>
        /// 创意对应的需要参照的内容模板ID
        /// </summary>
        public long? IdeaTemplateId { get; set; }

        /// <summary>
        /// The template creative's content as the platform gives it (JSON; Velsalix AdapterIdea sets it,
        /// the SEM DataMethods parse it by IdeaTemplateId)
        /// </summary>
        public string IdeaContent { get; set; }

        /// <summary>
        /// 创意图片地址 不使用素材库时必传。
        /// </summary>
        public string PicImg { get; set; }
        /// <summary>
        /// 图片素材关系信息。用户可选其一传入，如果图片可以通过图片库获得，
        /// 则使用图片库形式，不然则必须上传图片 。
        /// </summary>
        public ImageLibRelation[] ImageLibRelations { get; set; }
        /// <summary>
        /// app素材关系信息。用户可选其一传入，如果图像可以通过app库获得，
        /// 则使用app库形式，不然则必须上传图片
        /// </summary>
        public AppLibRelation[] AppLibRelations { get; set; }
        /// <summary>
        /// 手机素材关系信息。用户可选其一传入，如果图像可以通过手机库获得，
        /// 则使用手机库形式，不然则必须上传图片
        /// </summary>
        public PhoneLibRelation[] PhoneLibRelation { get; set; }
        /// <summary>
        /// 创意不通过时的失败原因
        /// </summary>
        public string NegativeReason { get; set; }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 深度链URL
        /// </summary>
        public string DeeplinkUrl { get; set; }

        /// <summary>
        /// 磁力
        /// </summary>
        public string OptStatus { get; set; }


        /// <summary>
        /// 创意状态
        /// </summary>
        public int? MobileStatus { get; set; }


        /// <summary>
        /// 创意添加时间
        /// </summary>
        public DateTime? AddTime { get; set; }

        /// <summary>
        /// 创意更新时间
        /// </summary>
        public string UpdateTime { get; set; }


        /// <summary>
        /// 微信小程序URL
        /// </summary>
        public string MiniProgramUrl { get; set; }

        /// <summary>
        /// Unlike the other value fields, this one is not wrapped in a nullable type.
        /// </summary>
        public OptType Opt { get; set; }
    }
}
