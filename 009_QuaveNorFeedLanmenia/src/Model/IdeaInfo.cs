using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class IdeaInfo
    {
        public long? IdeaId { get; set; }

        /// <summary>
        /// 计算方式planId = groupId 革新账户不返回
        /// </summary>
        public long? PlanId { get; set; }

        public long? GroupId { get; set; }

        /// <summary>
        ///  创意形式  0:图文 1:图片 2:卡片 4:文章流 4期之前 只有4:自定义创意 3:通投
        /// </summary>
        public int? Style { get; set; }

        /// <summary>
        /// 创意视觉锚点 0:标题锚 1:图锚（通投不返回）
        /// </summary>
        public int? ShowMode { get; set; }

        /// <summary>
        /// 第三方监测链接
        /// </summary>
        public string ClickMonitorUrl { get; set; }

        public string ExposureMonitorUrl { get; set; }

        /// <summary>
        /// 拒绝原因
        /// </summary>
        public string RefuseReason { get; set; }

        /// <summary>
        /// Structured content. It goes to the edit request, while the string IdeaContent does not.
        /// </summary>
        public IdeaContent Content { get; set; }

        /// <summary>
        /// 无定向模式下创意内容
        /// </summary>
        public string IdeaContent { get; set; }

        /// <summary>
        /// 推广计划暂停状态
        /// </summary>
        public bool? Paused { get; set; }

        /// <summary>
        /// 创意使用的视频影片Id,如果没有使用的视频影片，则为0
        /// </summary>
        public long? VideoId { get; set; }

        /// <summary>
        /// 素材图片
        /// </summary>
        public string b1_img { get; set; }

        /// <summary>
        /// 程序化（采购、比价替换关键字） json字符串
        /// </summary>
        public string Wildcards { get; set; }

        public object AttachCreative { get; set; }

        /// <summary>
        /// 状态 审核状态：-7:不通过事后审核 1:正常 3:未过审 5:搁置审核中 -5:审核不通过搁置 10:审核已失效【废弃状态】
        /// </summary>
        public EIdeaStatus? State { get; set; }

        /// <summary>
        /// 创意失败原因列表
        /// </summary>
        public string[] InvalidReasonList { get; set; }

        /// <summary>
        /// 推广单元轮播
        /// </summary>
        public int? Index { get; set; }

        /// <summary>
        /// 创意分类
        /// </summary>
        public string[] Label { get; set; }

        /// <summary>
        /// 行业分类
        /// </summary>
        public int[] Industry { get; set; }

        public long? LogoId { get; set; }

        public int? CreativeTemplateId { get; set; }

        /// <summary>
        /// Not nullable, so an unset value reads as 0, unlike the nullable ids around it.
        /// </summary>
        public int CreativeType { get; set; }

        public ComponentTypes[] Components { get; set; }

        /// <summary>
        /// 1.6.174.1及以后物料库relation mode关系列表
        /// </summary>
        public MaterialLibRelationVo[] MaterialLibRelations { get; set; }

        /// <summary>
        /// 探针的创意来源字段，报告需求中呈现
        /// </summary>
        public string CommonSource { get; set; }

        /// <summary>
        /// Builds an edit request from this record. A null GroupId or PlanId becomes 0, and IdeaId
        /// stays nullable. RefuseReason, IdeaContent, b1_img, State, InvalidReasonList,
        /// CreativeTemplateId, CreativeType and Components are not copied, so they are dropped on
        /// edit.
        /// </summary>
        public IdeaEdit ToEdit()
        {
            // Arrays, Content and AttachCreative are assigned by reference, so changing them on
            // the edit object also changes this record.
            return new IdeaEdit
            {
                IdeaId = IdeaId,
                GroupId = GroupId ?? 0,
                PlanId = PlanId ?? 0,
                Style = Style,
                ShowMode = ShowMode,
                ClickMonitorUrl = ClickMonitorUrl,
                ExposureMonitorUrl = ExposureMonitorUrl,
                Content =  Content,
                Paused = Paused,
                VideoId = VideoId,
                Wildcards = Wildcards,
                AttachCreative = AttachCreative,
                Index = Index,
                Label = Label,
                Industry = Industry,
                LogoId = LogoId,
                MaterialLibRelations = MaterialLibRelations,
                CommonSource = CommonSource,
            };
        }
    }
}
