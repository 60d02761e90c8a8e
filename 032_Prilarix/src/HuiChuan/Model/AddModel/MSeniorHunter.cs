/*
 * Holds the editable fields of one ad in the Hunter style: title, description text, a heading,
 * landing and post-exposure URLs, pause state and show mode, owning plan and unit IDs, and text
 * references to linked image, app and SMS material. Copy produces an independent instance with the
 * same values, so the two can then be changed separately.
 */
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model.AddModel
{
    public class MSeniorHunter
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
        /// Hunter样式的标题
        /// </summary>
        public string Heading1 { get; set; }

        /// <summary>
        /// 着陆页面地址
        /// </summary>
        public string TargetUrl { get; set; }

        /// <summary>
        /// 曝光完成后跳转的页面地址
        /// </summary>
        public string ShowUrl { get; set; }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public EPause Pause { get; set; } = EPause.enable;

        /// <summary>
        /// Starts as EShowMode.Preferred, and Pause starts as EPause.enable; these are the only two
        /// properties with non-default starting values, and Copy keeps whatever they currently
        /// hold.
        /// </summary>
        public EShowMode ShowMode { get; set; } = EShowMode.Preferred;

        /// <summary>
        /// 广告计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 小路广告单元ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 图片库关联的HunterCssId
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
        /// Assigns all twelve properties into a fresh object, so setting a property on the copy
        /// leaves the original untouched; a property added to the class must also be added here, or
        /// the copy gets its default.
        /// </summary>
        public MSeniorHunter Copy()
        {
            return new MSeniorHunter
            {
                Title = Title,
                DescText = DescText,
                Heading1 = Heading1,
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
