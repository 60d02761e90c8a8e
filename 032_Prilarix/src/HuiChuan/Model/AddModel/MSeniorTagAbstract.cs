using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// Record for one creative in the Tag + 摘要 style: two tag entries, each with its own tag, text
    /// and jump address, besides the main landing address.
    /// </summary>
    public class MSeniorTagAbstract
    {
        /// <summary>
        /// 当前广告标题，方便管理
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string DescText { get; set; }

        /// <summary>
        /// Tag + 摘要的Tag
        /// </summary>
        public string Tag1H1 { get; set; }

        /// <summary>
        /// Tag + 摘要的描述
        /// </summary>
        public string Text1 { get; set; }

        /// <summary>
        /// Tag + 摘要的跳转URL
        /// </summary>
        public string TargetUrl1 { get; set; }

        /// <summary>
        /// Tag + 摘要的Tag
        /// </summary>
        public string Tag2H1 { get; set; }

        /// <summary>
        /// Tag + 摘要的描述
        /// </summary>
        public string Text2 { get; set; }

        /// <summary>
        /// Tag + 摘要的跳转URL
        /// </summary>
        public string TargetUrl2 { get; set; }

        /// <summary>
        /// 着陆页面地址
        /// </summary>
        public string TargetUrl { get; set; }

        /// <summary>
        /// 曝光完成后跳转的页面地址
        /// </summary>
        public string ShowUrl { get; set; }

        /// <summary>
        /// Display mode, starting as Auto, as in the Hunter style.
        /// </summary>
        public EShowMode ShowMode { get; set; } = EShowMode.Preferred;

        /// <summary>
        /// 是否暂停
        /// </summary>
        public EPause Pause { get; set; } = EPause.enable;

        /// <summary>
        /// 广告计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 小路广告单元ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 对应的图片ID
        /// </summary>
        public string ImageLibRelations { get; set; }

        /// <summary>
        /// 对应的精彩应用素材
        /// </summary>
        public string AppLibRelations { get; set; }

        /// <summary>
        /// 关联的短信素材
        /// </summary>
        public string PhoneLibRelations { get; set; }

        /// <summary>
        /// Produces an independent copy of this record, carrying both tag entries and the pause and
        /// display-mode state.
        /// </summary>
        public MSeniorTagAbstract Copy()
        {
            // Tag entries 1 and 2 are copied field by field. A third entry, or any new property,
            // needs a line here, or the copy drops it silently.
            return new MSeniorTagAbstract
            {
                Title = Title,
                DescText = DescText,
                Tag1H1 = Tag1H1,
                Text1 = Text1,
                TargetUrl1 = TargetUrl1,
                Tag2H1 = Tag2H1,
                Text2 = Text2,
                TargetUrl2 = TargetUrl2,
                TargetUrl = TargetUrl,
                ShowUrl = ShowUrl,
                ImageLibRelations = ImageLibRelations,
                AppLibRelations = AppLibRelations,
                PhoneLibRelations = PhoneLibRelations,
                Pause = Pause,
                ShowMode = ShowMode,
                PlanId = PlanId,
                GroupId = GroupId
            };
        }
    }
}
