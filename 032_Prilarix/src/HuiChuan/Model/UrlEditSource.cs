/*
 * Declares public static lookup tables, each a string-keyed Dictionary that has no entries when
 * the type is initialized. Most map a key to a SeniorEditModel, and the last maps a key to an
 * MConditionType. No member here reads or fills them. Because the fields are public, static and
 * not readonly, any caller can add entries or replace a whole table, and one shared instance of
 * each table is seen by all code in the process.
 */
using System.Collections.Generic;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model
{
    public partial class UrlEditSource
    {
        /// <summary>
        /// Keys use the default string comparer, so matching is ordinal and case-sensitive, and
        /// "Title" and "title" would be two distinct entries. A null key makes Add, the indexer and
        /// TryGetValue throw ArgumentNullException.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> KeywordEditSource = new Dictionary<string, SeniorEditModel>
        {

        };
        /// <summary>
        /// Like every table here, this one is empty until it is filled at runtime. Reading a key
        /// through the indexer throws KeyNotFoundException until that key is added, so a caller can
        /// use TryGetValue or ContainsKey to test first.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMIdeaEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        /// <summary>
        /// Adding the same key twice with Add throws ArgumentException. Assigning through the
        /// indexer instead overwrites the earlier SeniorEditModel, so the last write wins for a
        /// repeated key.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMHunterEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMTagAbstractEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSubChainEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorImgLinkEditSource = new Dictionary<string, SeniorEditModel>()
        {
 
        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorGoldenzoneEditSource = new Dictionary<string, SeniorEditModel>()
        {


        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorIosAppEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorLabeltextEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorPopularBoothEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorPTMixedEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorWindowEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorNebulaBannerEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorArticleDetailsEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorCardEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorHotspotEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorServerBookEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorSupremeEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        /// <summary>
        /// This table is a separate instance from SEMSeniorCardEditSource and
        /// SEMSubChainEditSource, although the names overlap. A key added to either of those is not
        /// found here.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorCardSubChainEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorIndustrySeniorEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorProductDetailsEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorPanoramaEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorGoodsHologramEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorAtlasEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorTitleAtlasEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorNavigationSupremeEditSource = new Dictionary<string, SeniorEditModel>()
        {
 
        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorIosDetailEditSource = new Dictionary<string, SeniorEditModel>()
        {
   
        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorAndroidDetailEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> SEMSeniorAndroidEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        /// <summary>
        /// The Component-prefixed tables below have the same key and value types as the
        /// SEM-prefixed ones above, so an entry fits in either. The table a caller writes to
        /// decides where later lookups find it.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentLongChainEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentHotGuideEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentLongLabelChainEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentShortChainEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentShortlabelchainEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentGoodsCardEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentGoodsContentDetailsEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentGoodsHologramEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        public static Dictionary<string, SeniorEditModel> ComponentGoodsWindowEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };

        /// <summary>
        /// Assigning a new Dictionary to this field, or to any other here, hides the old entries
        /// from later readers. Code that kept the old reference still sees the old contents.
        /// </summary>
        public static Dictionary<string,SeniorEditModel> ComponentServiceBookingEditSource = new Dictionary<string, SeniorEditModel>()
        {

        };



        /// <summary>
        /// Unlike the tables above, this one maps a string key to an MConditionType rather than a
        /// SeniorEditModel. It also starts empty and matches keys case-sensitively.
        /// </summary>
        public static Dictionary<string, MConditionType> TrackURLKeyWordSource = new Dictionary<string, MConditionType>
        {
  
        };
    }
}
