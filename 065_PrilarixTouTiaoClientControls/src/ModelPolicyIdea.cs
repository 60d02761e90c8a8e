/*
 * Holds the creative settings of a policy: the delivery type, creative type, video and derived-ad
 * flags, titles, content items, abstract materials and action text. GetCopy builds a partly
 * independent copy. The delivery type is copied through its own GetCopy, and the content list is
 * duplicated. The title list is shared with the original, and abstract materials are not carried
 * over.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using System.Collections.Generic;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ModelPolicyIdea
    {
        public ModelDeliveryType DeliveryType { get; set; }

        public EBatchAddIdeaType IdeaType { get; set; }
        public int IsPresentedVideo { get; set; }
        public int GenerateDerivedAd { get; set; }
        public List<TitleList> IdeaProgramTitle { get; set; }
        public List<IdeaGridItem> IdeaContentList { get; set; }
        /// <summary>
        /// This is a field, not a property. It starts as an empty list, so it is non-null on a new
        /// instance unless reassigned.
        /// </summary>
        public List<AbstractMaterials> AbstractMaterials = new List<AbstractMaterials>();
        public string ActionText { get; set; }

        public ModelPolicyIdea GetCopy()
        {
            var copy = new ModelPolicyIdea();
            // A null delivery type leaves the copy's DeliveryType null instead of calling GetCopy
            // on null.
            if (this.DeliveryType != null)
            {
                copy.DeliveryType = this.DeliveryType.GetCopy();
            }
            copy.IdeaType = this.IdeaType;
            copy.IsPresentedVideo = this.IsPresentedVideo;
            copy.GenerateDerivedAd = this.GenerateDerivedAd;
            if (this.IdeaContentList != null)
            {
                // Only the list is new. Adding or removing entries on the copy does not change the
                // original list.
                copy.IdeaContentList = new List<IdeaGridItem>(this.IdeaContentList);
            }
            // Assigned by reference, so the copy and the original share one title list.
            copy.IdeaProgramTitle = this.IdeaProgramTitle;
            copy.ActionText = this.ActionText;
            return copy;
        }
    }
}
