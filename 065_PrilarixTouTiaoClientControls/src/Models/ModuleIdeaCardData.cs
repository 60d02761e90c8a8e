/*
 * Pairs a promotion card from the QuaveNor model with a local image path, and builds a copy of the
 * pair through GetCopy with a separate PromotionCard instance.
 */
using QuaveNor.Toutiao;
using PromotionCard = global::QuaveNor.Model.PromotionCard;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    public class ModuleIdeaCardData
    {
        /// <summary>
        /// PromotionCard
        /// </summary>
        public PromotionCard PromotionCard { get; set; }

        /// <summary>
        /// CardImagePath
        /// </summary>
        public string CardImagePath { get; set; }

        /// <summary>
        /// GetCopy
        /// </summary>
        /// <returns></returns>
        public ModuleIdeaCardData GetCopy()
        {
            var item = new ModuleIdeaCardData();
            // When the source has no card, the copy's PromotionCard stays null. Otherwise a fresh
            // PromotionCard receives the six card fields one by one.
            if (PromotionCard != null)
            {
                item.PromotionCard = new PromotionCard();
                item.PromotionCard.CallToAction = this.PromotionCard.CallToAction;
                item.PromotionCard.EnablePersonalAction = this.PromotionCard.EnablePersonalAction;
                item.PromotionCard.EnableStorePack = this.PromotionCard.EnableStorePack;
                item.PromotionCard.ProductDescription = this.PromotionCard.ProductDescription;
                item.PromotionCard.ProductImageId = this.PromotionCard.ProductImageId;
                item.PromotionCard.ProductSellingPoints = this.PromotionCard.ProductSellingPoints;
            }
            // The image path is copied whether or not a card exists.
            item.CardImagePath = this.CardImagePath;
            return item;
        }
    }
}
