/*
 * Turns one batch-edit request into one IdeaInfo per creative. The account, ad group and tracking
 * URLs set once on the batch are copied into every entry. The per-creative fields come from the
 * matching IdeaBatchEditItem. ToInfo is the only method, and the output keeps the order of
 * Creatives.
 */
using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 批量编辑参数
    /// <para>https://ad.e.kuaishou.com/doc/oceanengine/38/2399/2502#9a53af1f</para>
    /// </summary>
    [Serializable()]
    public class IdeaBatchEdit
    {
        /// <summary>
        /// <para>AccountId : 广告账户 ID</para>
        /// <para>说明:可通过返回请求登陆账户列表接口获取</para>
        /// <para>是: 35029xxx</para>
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// <para>GroupId  : 广告组 ID</para> 
        /// <para>说明:创意所在广告组</para>
        /// <para>是: 2257243xxx</para>
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// ClickTrackUrl
        /// </summary>
        public string ClickTrackUrl { get; set; }
        /// <summary>
        /// ImpressionUrl
        /// </summary>
        public string ImpressionUrl { get; set; }
        /// <summary>
        /// AdPhotoPlayedT3sUrl
        /// </summary>
        public string AdPhotoPlayedT3sUrl { get; set; }
        /// <summary>
        /// ActionbarClickUrl
        /// </summary>
        public string ActionbarClickUrl { get; set; }

        /// <summary>
        /// <para>ShowCreativeInfos  : 创意数组</para>
        /// <para>说明:创意信息数组</para>
        /// <para>是: [{创意信息1},{创意信息2}]</para>
        /// </summary>
        public IdeaBatchEditItem[] Creatives { get; set; }


        /// <summary>
        /// 将自己的类型转换为一个 IdeaInfo 
        /// </summary>
        /// <returns></returns>
        public IdeaInfo[] ToInfo()
        {
            // A null Creatives array returns an empty IdeaInfo array rather than throwing. An
            // empty Creatives array skips this return, but the loop below runs zero times and also
            // yields an empty array.
            if (Creatives == null || Creatives.Length < 0) return new IdeaInfo[] { };

            // The result has exactly one slot per creative, so result[i] always corresponds to
            // Creatives[i].
            IdeaInfo[] result = new IdeaInfo[Creatives.Length];

            for (int i = 0; i < Creatives.Length; i++)
            {
                // Batch-level values fill the account, group and URL fields, and item-level values
                // fill the rest. For example, a batch with AccountId 7 and two creatives with
                // IdeaId 1 and 2 gives two entries, both with AccountId 7, having IdeaId 1 and 2.
                result[i] = new IdeaInfo()
                {
                    AccountId = this.AccountId,
                    GroupId = this.GroupId,
                    ClickTrackUrl = this.ClickTrackUrl,
                    ImpressionUrl = this.ImpressionUrl,
                    AdPhotoPlayedT3sUrl = this.AdPhotoPlayedT3sUrl,
                    ActionbarClickUrl = this.ActionbarClickUrl,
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
                    NewExposeTag = Creatives[i].NewExposeTag,
                };
            }
            // Every slot is filled by the loop, so the returned array has no null entries.
            return result;
        }

    }
}
