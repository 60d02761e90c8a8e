/*
 * A flat property bag for one ad's settings, links and attached creative data, with no behaviour
 * of its own. Its nullable fields let an unset value stay distinct from zero or from an enum
 * default.
 */
using System.Collections.Generic;
namespace QuaveNor.Model
{
    public class AdData
    {
        public long? ThirdIndustryId { get; set; }
        public List<string> AdKeywords { get; set; }
        public string Source { get; set; }
        public string IesCoreUserId { get; set; }
        public string PlayableUrl { get; set; }
        /// <summary>
        /// These int fields are not nullable, so a missing value reads as 0.
        /// </summary>
        public int IsFeedAndFavSee { get; set; }
        public int? CreativeAutoGenerateSwitch { get; set; }
        public string AppName { get; set; }
        public string WebUrl { get; set; }
        public string ExternalUrl { get; set; }
        public int? IsCommentDisable { get; set; }
        public int? AdDownloadStatus { get; set; }
        public QuaveNor.Toutiao.EDisplayMode? CreativeDisplayMode { get; set; }
        public int IsPresentedVideo { get; set; }
        public int GenerateDerivedAd { get; set; }
        // The stored creative fields 065 IdeaDal reads into the ad data (supplements untyped, as IdeaTtInfo holds them).
        public List<object> Supplements { get; set; }
        public List<ComponentMaterials> ComponentInfo { get; set; }
        /// <summary>
        /// This is an array, so several dynamic-creative switches can be set at once.
        /// </summary>
        public QuaveNor.Toutiao.EDynamicCreativeSwitch[] DynamicCreativeSwitch { get; set; }
    }
}
