// SeniorCreativeHelper: maps a senior-creative tab header of MainControl (the names its Text*
// constants hold) to the material type of that tab's grid, written from MainControl's caller.
using System.Collections.Generic;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    public static class SeniorCreativeHelper
    {
        private static readonly Dictionary<string, ELocalMateriayType> MaterialTypes = new Dictionary<string, ELocalMateriayType>
        {
            { "Hunter", ELocalMateriayType.SEMHunter },
            { "TagAbstract", ELocalMateriayType.SEMTagAbstract },
            { "SubChain", ELocalMateriayType.SEMSubChain },
            { "ImgLink", ELocalMateriayType.SEMSeniorImgLink },
            { "Goldenzone", ELocalMateriayType.SEMSeniorGoldenZone },
            { "Labeltext", ELocalMateriayType.SEMSeniorLabeltext },
            { "PopularBooth", ELocalMateriayType.SEMSeniorPopularBooth },
            { "PTMixed", ELocalMateriayType.SEMSeniorPTMixed },
            { "NebulaBanner", ELocalMateriayType.SEMSeniorNebulaBanner },
            { "GoodsWindow", ELocalMateriayType.SEMSeniorWindow },
            { "Supreme", ELocalMateriayType.SEMSeniorSupreme },
            { "GoodsCard", ELocalMateriayType.SEMSeniorCard },
            { "ArticleDetails", ELocalMateriayType.SEMSeniorArticleDetails },
            { "HotGuide", ELocalMateriayType.SEMSeniorHotspot },
            { "ServiceBooking", ELocalMateriayType.SEMSeniorServerBook },
            { "CardSubChain", ELocalMateriayType.SEMSeniorCardSubChain },
            { "IndustrySenior", ELocalMateriayType.SEMSeniorIndustrySenior },
            { "ProductDetails", ELocalMateriayType.SEMSeniorProductDetails },
            { "Panorama", ELocalMateriayType.SEMSeniorPanorama },
            { "GoodsHologram", ELocalMateriayType.SEMSeniorGoodsHologram },
            { "Atlas", ELocalMateriayType.SEMSeniorAtlas },
            { "TitleAtlas", ELocalMateriayType.SEMSeniorTitleAtlas },
            { "NavigationSupreme", ELocalMateriayType.SEMSeniorNavigationSupreme },
            { "AndroidAppDetail", ELocalMateriayType.SEMSeniorAndroidDetail },
            { "SeniorAndroid", ELocalMateriayType.SEMSeniorAndroid },
            { "IosAppDetail", ELocalMateriayType.SEMSeniorIosDetail },
            { "SeniorIosApp", ELocalMateriayType.SEMSeniorIosApp }
        };

        /// <summary>
        /// The material type of the senior-creative tab with this header; an unknown or empty header
        /// gives <paramref name="defaultType"/>.
        /// </summary>
        public static ELocalMateriayType GetMaterialType(string header, ELocalMateriayType defaultType)
        {
            if (header != null && MaterialTypes.TryGetValue(header, out ELocalMateriayType materialType))
            {
                return materialType;
            }
            return defaultType;
        }
    }
}
