/*
 * Takes one batch edit of creatives under a single account and group, whose tracking and
 * action-bar links apply to the whole batch, and flattens it through ToInfo into one IdeaKsInfo
 * per item in Creatives. Each result joins the batch-wide values with that item's own fields and
 * keeps the order of Creatives.
 */
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 覆盖创意的参数
    /// </summary>
    [Serializable]
    public class IdeaKsBatchEdit
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 计划Id
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 点击监测url
        /// <remarks>有统一的值</remarks>
        /// </summary>
        public string ClickTrackUrl { get; set; }

        /// <summary>
        /// 曝光监测url
        /// <remarks>有统一的值</remarks>
        /// </summary>
        public string ImpressionUrl { get; set; }

        /// <summary>
        /// 创意播放3秒监测url
        /// <remarks>有统一的值</remarks>
        /// </summary>
        public string AdPhotoPlayedT3sUrl { get; set; }

        /// <summary>
        /// ActionBar按钮点击链接
        /// <remarks>有统一的值</remarks>
        /// </summary>
        public string ActionbarClickUrl { get; set; }

        /// <summary>
        /// 创意列表
        /// </summary>
        public IdeaKsBatchEditItem[] Creatives { get; set; }

        /// <summary>
        /// Reads Creatives when called and leaves this object unchanged.
        /// </summary>
        public IdeaKsInfo[] ToInfo()
        {
            // A null Creatives gives an empty array rather than null, so callers can iterate the
            // result without a null check.
            if (Creatives == null || Creatives.Length < 0)
            {
                return new IdeaKsInfo[0];
            }

            var result = new IdeaKsInfo[Creatives.Length];

            for (int i = 0; i < Creatives.Length; i++)
            {
                // Every result repeats the batch's account, group and URL values. ImageTokens and
                // NewExposeTag are assigned by reference, so a result shares that array and list
                // with its item. For example, two creatives give two results with the same GroupId
                // but their own IdeaId.
                result[i] = new IdeaKsInfo()
                {
                    AccountId = AccountId,
                    GroupId = GroupId,
                    ClickTrackUrl = ClickTrackUrl,
                    ImpressionUrl = ImpressionUrl,
                    AdPhotoPlayedT3sUrl = AdPhotoPlayedT3sUrl,
                    ActionbarClickUrl = ActionbarClickUrl,
                    IdeaId = Creatives[i].IdeaId,
                    IdeaName = Creatives[i].IdeaName,
                    PhotoId = Creatives[i].PhotoId,
                    ImageToken = Creatives[i].ImageToken,
                    CreativeMaterialType = Creatives[i].CreativeMaterialType,
                    ImageTokens = Creatives[i].ImageTokens,
                    ActionBarText = Creatives[i].ActionBarText,
                    Description = Creatives[i].Description,
                    ShortSlogan = Creatives[i].ShortSlogan,
                    StickerTitle = Creatives[i].StickerTitle,
                    OverlayType = Creatives[i].OverlayType,
                    SiteId = Creatives[i].SiteId,
                    NewExposeTag = Creatives[i].NewExposeTag
                };
            }
            return result;
        }
    }
}
