/*
 * Holds the editable fields of one ad in a style with a large picture and three description lines:
 * its title, picture address, landing and post-exposure URLs, pause state, owning plan and unit
 * IDs, and text references to linked image, app and SMS material. Copy gives a separate instance
 * with the same values, so one can be edited without changing the other.
 */
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// Every property is publicly settable and nothing is checked on assignment, so null URLs or
    /// zero plan and unit IDs are kept as given; only Pause starts with a non-default value.
    /// </summary>
    public class MSeniorCss
    {
        /// <summary>
        /// 当前广告标题，方便管理
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 集搜样式中大图的图片地址
        /// </summary>
        public string PicImg { get; set; }

        /// <summary>
        /// 集搜样式的Dsec1
        /// </summary>
        public string Desc1 { get; set; }

        /// <summary>
        /// 集搜样式的Desc2
        /// </summary>
        public string Desc2 { get; set; }

        /// <summary>
        /// 集搜样式的Desc3
        /// </summary>
        public string Desc3 { get; set; }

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
        /// Returns a new object with all thirteen properties set from this one; a property added to
        /// the class but left out here would come back as null, zero or EPause.enable in the copy.
        /// </summary>
        public MSeniorCss Copy()
        {
            return new MSeniorCss
            {
                Title = Title,
                PicImg = PicImg,
                Desc1 = Desc1,
                Desc2 = Desc2,
                Desc3 = Desc3,
                TargetUrl = TargetUrl,
                ShowUrl = ShowUrl,
                ImageLibRelations = ImageLibRelations,
                AppLibRelations = AppLibRelations,
                PhoneLibRelations = PhoneLibRelations,
                Pause = Pause,
                PlanId = PlanId,
                GroupId= GroupId
            };
        }
    }
}
