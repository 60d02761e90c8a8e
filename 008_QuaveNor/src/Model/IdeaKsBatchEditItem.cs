using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// One creative inside a batch edit. A null IdeaId means a new creative and a set IdeaId means
    /// an update. Which material fields are required depends on CreativeMaterialType.
    /// </summary>
    [Serializable]
    public class IdeaKsBatchEditItem
    {
        /// <summary>
        /// 创意名称
        /// </summary>
        public string IdeaName { get; set; }

        /// <summary>
        /// 创意ID
        /// <remarks> 当有值传入的时候，表示更新创意，当无值是，表示新增创意 </remarks>
        /// </summary>
        public long? IdeaId { get; set; }

        /// <summary>
        /// 快手原生图文或原生视频素材id
        /// <remarks> 创意类型为3\\5时必填，对应案例：newsList中的一个数组值 </remarks>
        /// </summary>
        public string PhotoId { get; set; }

        /// <summary>
        /// 图片token
        /// <remarks> 创意类型为1\\17\\4时,必填,上传图片换取token,仅能使用一个token;单图上传-优先使用 </remarks>
        /// </summary>
        public string ImageToken { get; set; }

        /// <summary>
        /// 创意类型
        /// <remarks> 3\\5-原生类型的创意;1\\17\\4-原生图文类型的创意;2-标准模式类型的创意。 </remarks>
        /// </summary>
        public int? CreativeMaterialType { get; set; }

        /// <summary>
        /// 图片token列表
        /// <remarks> 创意类型为1\\17\\4时必填,上传图片换取多个可用token; 组图上传-优先使用  </remarks>
        /// </summary>
        public string[] ImageTokens { get; set; }

        /// <summary>
        /// 按钮文案
        /// <remarks> 班级:6-10 班级超出限制使用系统默认值 </remarks>
        /// </summary>
        public string ActionBarText { get; set; }

        /// <summary>
        /// 创意描述
        /// <remarks> 长度限制5-45 </remarks>
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 短标题
        /// <remarks> 自定义标识\\进阶模式[文件流量包 游戏流量包 贴片流量包 组图 落地页加速 关联落地页加速]，该字段必填。</remarks>
        /// </summary>
        public string ShortSlogan { get; set; }

        /// <summary>
        /// 封面文案
        /// <remarks>  长度限制3-7; 传空清空文案               
        /// - 进阶模式不允许传入该参数;
        /// - 自定义标识模式下必填</remarks>
        /// </summary>
        public string StickerTitle { get; set; }

        /// <summary>
        /// 封面角标:
        /// <remarks> 仅在自定义标识模式生效:
        /// - 0: 不展示
        /// - 10:  送红包
        /// - 20:  热销榜
        /// - 30:  热门推荐
        /// - 40:  中签概率高
        /// - 50: 最佳获客
        /// - 60:  得奖率高
        /// - 70: 得奖率高 </remarks>
        /// </summary>
        public string OverlayType { get; set; }

        /// <summary>
        /// 工具Id
        /// <remarks></remarks>
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// 露出类型，非常有视频才会有露出类型：1.不露出;2.露出词;3.露出人
        /// </summary>
        public List<NewExposeTag> NewExposeTag { get; set; }
    }
}
