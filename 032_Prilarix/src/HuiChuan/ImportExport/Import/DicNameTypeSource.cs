/*
 * Maps Chinese material-type names to ELocalMateriayType values in a static lookup, so a name
 * string can be turned into the enum with one dictionary lookup.
 */
using System.Collections.Generic;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public class DicNameTypeSource
    {
        /// <summary>
        /// Keys must match exactly because the default string comparer is ordinal, so any
        /// difference in case, spacing or characters misses. An indexer lookup of an unlisted name
        /// throws KeyNotFoundException. A duplicate key would make the initializer throw when the
        /// type is first used. The readonly modifier only blocks reassigning the field, so entries
        /// can still be added or changed at runtime.
        /// </summary>
        public static readonly Dictionary<string, ELocalMateriayType> NameType = new Dictionary<string, ELocalMateriayType>()
        {
            {"搜索猎户物料",ELocalMateriayType.SEMHunter},
            {"搜索标签摘要物料",ELocalMateriayType.SEMTagAbstract},
            {"搜索高级卡子链物料",ELocalMateriayType.SEMSeniorCardSubChain},
            {"搜索子链物料",ELocalMateriayType.SEMSubChain},
            {"搜索高级安卓应用物料",ELocalMateriayType.SEMSeniorAndroid},
            {"搜索高级安卓应用详情页物料",ELocalMateriayType.SEMSeniorAndroidDetail},
            {"搜索高级iosapp下载物料",ELocalMateriayType.SEMSeniorIosApp},
            {"搜索高级ios详情页物料",ELocalMateriayType.SEMSeniorIosDetail},
            {"搜索高级图片链",ELocalMateriayType.SEMSeniorImgLink},
            {"SEM质量分高级金字塔物料",ELocalMateriayType.SEMSeniorGoldenZone},
            {"搜索高级值点信息化物料",ELocalMateriayType.SEMSeniorLabeltext},
            {"搜索高级人气易采物料",ELocalMateriayType.SEMSeniorPopularBooth},
            {"搜索高级图文并茂物料",ELocalMateriayType.SEMSeniorPTMixed},
            {"搜索高级橱窗展现物料",ELocalMateriayType.SEMSeniorWindow},
            {"搜索行业高级物料",ELocalMateriayType.SEMSeniorIndustrySenior},
            {"搜索高级商品详情页物料",ELocalMateriayType.SEMSeniorProductDetails},
            {"搜索高级全景展示",ELocalMateriayType.SEMSeniorPanorama},
            {"搜索高级商品全息展示物料",ELocalMateriayType.SEMSeniorGoodsHologram},
            {"搜索高级标题图集物料",ELocalMateriayType.SEMSeniorTitleAtlas},
            {"搜索高级图集物料",ELocalMateriayType.SEMSeniorAtlas},
            {"搜索高级至尊展示物料",ELocalMateriayType.SEMSeniorSupreme},
            {"搜索高级导航至尊展示物料",ELocalMateriayType.SEMSeniorNavigationSupreme},
            {"搜索高级文章详情页物料",ELocalMateriayType.SEMSeniorArticleDetails},
            {"搜索高级高级卡子物料",ELocalMateriayType.SEMSeniorCard},
            {"搜索高级焦点图展现物料",ELocalMateriayType.SEMSeniorHotspot},
            {"搜索高级互动预约物料",ELocalMateriayType.SEMSeniorServerBook},
            {"搜索高级互动题库物料", ELocalMateriayType.SEMSeniorNebulaBanner},
        };
    }
}
