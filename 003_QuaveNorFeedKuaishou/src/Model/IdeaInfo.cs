using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 创意 as the program holds it (read from the platform, or built from an IdeaEdit). Every member but the cover size may be null: null means "not set".
    /// </summary>
    [Serializable]
    public class IdeaInfo
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 广告组ID
        /// </summary>
        public long? GroupId { get; set; }

        /// <summary>
        /// 创意ID
        /// </summary>
        public long? IdeaId { get; set; }

        /// <summary>
        /// 创意名称
        /// </summary>
        public string IdeaName { get; set; }

        /// <summary>
        /// 素材类型
        /// </summary>
        public int? CreativeMaterialType { get; set; }

        /// <summary>
        /// 视频ID
        /// </summary>
        public string PhotoId { get; set; }

        /// <summary>
        /// 素材地址
        /// </summary>
        public string[] MaterialUrl { get; set; }

        /// <summary>
        /// 图片token
        /// </summary>
        public string[] ImageTokens { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public EIdeaStatus? Status { get; set; }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool? Pause { get; set; }

        /// <summary>
        /// 创建渠道
        /// </summary>
        public int? CreateChannel { get; set; }

        /// <summary>
        /// 审核拒绝理由
        /// </summary>
        public string ReviewDetail { get; set; }

        /// <summary>
        /// 审核拒绝截图
        /// </summary>
        public List<string> RejectVideoSnapshot { get; set; }

        /// <summary>
        /// 封面地址
        /// </summary>
        public string CoverUrl { get; set; }

        /// <summary>
        /// 封面token
        /// </summary>
        public string ImageToken { get; set; }

        /// <summary>
        /// 首帧类型
        /// </summary>
        public int? FirstFrameType { get; set; }

        /// <summary>
        /// 封面宽 (0: 未知)
        /// </summary>
        public long CoverWidth { get; set; }

        /// <summary>
        /// 封面高 (0: 未知)
        /// </summary>
        public long CoverHeight { get; set; }

        /// <summary>
        /// 贴纸背景图
        /// </summary>
        public string OverlayBgUrl { get; set; }

        /// <summary>
        /// 贴纸背景图token
        /// </summary>
        public string OverlayBgImageToken { get; set; }

        /// <summary>
        /// 贴纸标题
        /// </summary>
        public string StickerTitle { get; set; }

        /// <summary>
        /// 贴纸类型
        /// </summary>
        public string OverlayType { get; set; }

        /// <summary>
        /// 展示信息
        /// </summary>
        public DisplayInfo DisplayInfo { get; set; }

        /// <summary>
        /// 短广告语
        /// </summary>
        public string ShortSlogan { get; set; }

        /// <summary>
        /// 推荐理由
        /// </summary>
        public string ExposeTag { get; set; }

        /// <summary>
        /// 推荐理由(新)
        /// </summary>
        public List<NewExposeTag> NewExposeTag { get; set; }

        /// <summary>
        /// 建站ID
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// 点击监测链接
        /// </summary>
        public string ClickTrackUrl { get; set; }

        /// <summary>
        /// 曝光监测链接
        /// </summary>
        public string ImpressionUrl { get; set; }

        /// <summary>
        /// 3秒播放监测链接
        /// </summary>
        public string AdPhotoPlayedT3sUrl { get; set; }

        /// <summary>
        /// 行动号召按钮点击监测链接
        /// </summary>
        public string ActionbarClickUrl { get; set; }

        /// <summary>
        /// 程序化创意素材
        /// </summary>
        public ProgrammedCreativeMaterial ProgrammedCreativeMaterial { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 创意分类
        /// </summary>
        public int? CreativeCategory { get; set; }

        /// <summary>
        /// 创意标签
        /// </summary>
        public string[] CreativeTag { get; set; }

        /// <summary>
        /// 行动号召按钮文案
        /// </summary>
        public string ActionBarText { get; set; }

        /// <summary>
        /// 广告语
        /// </summary>
        public string Description { get; set; }
    }
}
