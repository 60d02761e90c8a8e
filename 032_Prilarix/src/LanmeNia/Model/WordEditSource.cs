/*
 * Holds a set of process-wide lookup tables, each mapping a string key to a SeniorEditModel, kept
 * as public static fields so any code can read or replace them without an instance of the class.
 * None of the fields has an initializer, so each starts as null and must be assigned a dictionary
 * before any lookup or insert, or a NullReferenceException follows. Because the fields are static
 * and mutable, all callers share the same dictionaries, and a Dictionary is not safe for
 * concurrent writes, so threads that fill or change one need their own synchronization.
 */
using System.Collections.Generic;

namespace Prilarix.LanmeNia.Model
{
    public partial class WordEditSource
    {
        /// <summary>
        /// In every table here, Add throws ArgumentException for a key already present, while the
        /// indexer overwrites the existing entry, and reading a missing key through the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> PlanEditSource;

        public static Dictionary<string, SeniorEditModel> GroupEditSource;

        public static Dictionary<string, SeniorEditModel> KeywordEditSource;

        /// <summary>
        /// The fields from here through SEMSeniorAndroidEditSource share the SEM prefix and the
        /// same key and value types, so code that picks a table by category can handle any of them
        /// alike.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMIdeaEditSource;

        /// <summary>
        /// Unlike its neighbours, this name ends in ReplaceSource rather than EditSource, yet it
        /// has the same key and value types.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMIdeaReplaceSource;

        public static Dictionary<string, SeniorEditModel> SEMHunterEditSource;

        public static Dictionary<string, SeniorEditModel> SEMTagAbstractEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSubChainEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorImgLinkEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorGoldenzoneEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorIosAppEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorLabeltextEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorPopularBoothEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorPTMixedEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorWindowEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorNebulaBannerEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorArticleDetailsEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorCardEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorHotspotEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorServerBookEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorSupremeEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorCardSubChainEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorIndustrySeniorEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorProductDetailsEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorPanoramaEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorGoodsHologramEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorAtlasEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorTitleAtlasEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorNavigationSupremeEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorIosDetailEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorAndroidDetailEditSource;

        public static Dictionary<string, SeniorEditModel> SEMSeniorAndroidEditSource;

        /// <summary>
        /// The fields from here to the end carry the Component prefix. Several names repeat a kind
        /// seen in the SEM family, such as GoodsHologram and the Android and iOS app entries. Each
        /// is still its own field, so assigning a new dictionary to one leaves the other unchanged.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentLongChainEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentHotGuideEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentLongLabelChainEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentShortChainEditSource;

        /// <summary>
        /// The casing here differs from ComponentLongLabelChainEditSource. C# identifiers are
        /// case-sensitive, so references must match this exact spelling.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentShortlabelchainEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentLongLabelEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentShortLabelEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentHighlightsEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentSearchBigPicEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentSearchThreePicEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentSinglePicEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentStructDescriptionEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentGoodsCardEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentGoodsContentDetailsEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentGoodsHologramEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentGoodsWindowEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentServiceBookingEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentAndroidAppEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentAndroidAppDetailEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentIosAppEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentIosAppDetailEditSource;

        public static Dictionary<string, SeniorEditModel> ComponentPhoneEditSource;

        /// <summary>
        /// Replacing this field swaps the whole table for every later reader at once. Code that
        /// already holds the old reference keeps seeing the old table.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentFormEditSource;
    }
}
