/*
 * Converts an idea template type into the report type used for its reports on the Velsalix
 * platform. It is a single extension method on EIdeaTemplateType built as one switch. Each listed
 * template returns a fixed EReportType member, and any other value falls through to
 * EReportType.None.
 */
namespace QuaveNor.SEM.Velsalix
{
    public static class EnumExtensions
    {
        /// <summary>
        /// 模版类型转出报告类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static EReportType ToRType(this EIdeaTemplateType data) {
            // Each case returns directly, so the order of cases does not matter and no two cases
            // can match the same value. A template type added to EIdeaTemplateType without a case
            // here gets None rather than an error, so callers must handle None as "no report
            // type".
            switch (data)
            {
                // Android, iOS and plain phone templates each map to their own phone report type,
                // so Android and iOS results are kept apart from the generic phone type.
                case EIdeaTemplateType.Android: return Enums.EReportType.Velsalix_phone_android;
                case EIdeaTemplateType.Ios: return Enums.EReportType.Velsalix_phone_ios;
                case EIdeaTemplateType.Phone: return Enums.EReportType.Velsalix_phone;
                // Sublink maps to the sub_link report type, spelled with an underscore.
                case EIdeaTemplateType.Sublink: return Enums.EReportType.Velsalix_sub_link;
                // Highlight does not share a name with its report type: it maps to the auxiliary
                // report type.
                case EIdeaTemplateType.Highlight: return Enums.EReportType.Velsalix_auxiliary;

                // Senior templates map one to one onto report types with the same name in snake
                // case under the Velsalix prefix.
                case EIdeaTemplateType.SeniorCss: return Enums.EReportType.Velsalix_senior_css;
                case EIdeaTemplateType.SeniorAndroid: return Enums.EReportType.Velsalix_senior_android;
                case EIdeaTemplateType.SeniorImgLink: return Enums.EReportType.Velsalix_senior_img_link;
                // SeniorGolden maps to golden_resource, which carries an extra word compared with
                // the template name.
                case EIdeaTemplateType.SeniorGolden: return Enums.EReportType.Velsalix_senior_golden_resource;
                case EIdeaTemplateType.SeniorAndroidMulti: return Enums.EReportType.Velsalix_senior_android_multi;
                case EIdeaTemplateType.SeniorIndustryAdvancedStyle: return Enums.EReportType.Velsalix_senior_industry_advanced_style;
                case EIdeaTemplateType.SeniorBooth: return Enums.EReportType.Velsalix_senior_booth;
                case EIdeaTemplateType.SeniorBanner: return Enums.EReportType.Velsalix_senior_banner;
                case EIdeaTemplateType.SeniorBooking: return Enums.EReportType.Velsalix_senior_booking;
                case EIdeaTemplateType.SeniorDetail: return Enums.EReportType.Velsalix_senior_detail;
                case EIdeaTemplateType.SeniorHunter: return Enums.EReportType.Velsalix_senior_hunter;
                case EIdeaTemplateType.SeniorIos: return Enums.EReportType.Velsalix_senior_ios;
                case EIdeaTemplateType.SeniorIosMulti: return Enums.EReportType.Velsalix_senior_ios_multi;
                case EIdeaTemplateType.SeniorGoodsWindow: return Enums.EReportType.Velsalix_senior_goods_window;
                case EIdeaTemplateType.SeniorArticleDetail: return Enums.EReportType.Velsalix_senior_article_detail;
                case EIdeaTemplateType.SeniorAndroidDetail: return Enums.EReportType.Velsalix_senior_android_detail;
                case EIdeaTemplateType.SeniorIosDetail: return Enums.EReportType.Velsalix_senior_ios_detail;
                case EIdeaTemplateType.SeniorPanorama: return Enums.EReportType.Velsalix_senior_panorama;
                case EIdeaTemplateType.SeniorHolography: return Enums.EReportType.Velsalix_senior_holography;

                // Card, hotspot guide and the two tag templates are a separate group of senior
                // mappings with the same one-to-one pattern.
                case EIdeaTemplateType.SeniorCard: return Enums.EReportType.Velsalix_senior_card;
                case EIdeaTemplateType.SeniorHotspotGuide: return Enums.EReportType.Velsalix_senior_hotspot_guide;
                case EIdeaTemplateType.SeniorTagText: return Enums.EReportType.Velsalix_senior_tag_text;
                case EIdeaTemplateType.SeniorTagAbstract: return Enums.EReportType.Velsalix_senior_tag_abstract;

                // The sub-chain, atlas, goods card and supremacy templates follow.
                // SeniorGoodsCardSubChain maps to goods_card_subchain, with no underscore inside
                // "subchain", unlike SeniorSubChain's sub_chain.
                case EIdeaTemplateType.SeniorSubChain: return Enums.EReportType.Velsalix_senior_sub_chain;
                case EIdeaTemplateType.SeniorAtlas: return Enums.EReportType.Velsalix_senior_atlas;
                case EIdeaTemplateType.SeniorHeaderAtlas: return Enums.EReportType.Velsalix_senior_header_atlas;
                case EIdeaTemplateType.SeniorGoodsCardSubChain: return Enums.EReportType.Velsalix_senior_goods_card_subchain;
                case EIdeaTemplateType.SeniorGoodsCardSlogan: return Enums.EReportType.Velsalix_senior_goods_card_slogan;
                case EIdeaTemplateType.SeniorSupremeGoods: return Enums.EReportType.Velsalix_senior_supreme_goods;
                case EIdeaTemplateType.SeniorNavigationSupremacy: return Enums.EReportType.Velsalix_senior_navigation_supremacy;
                case EIdeaTemplateType.SeniorIosMultiSupremacy: return Enums.EReportType.Velsalix_senior_ios_multi_supremacy;
                case EIdeaTemplateType.SeniorAndroidMultiSupremacy: return Enums.EReportType.Velsalix_senior_android_multi_supremacy;
                // Any unlisted value, including a value cast from an integer outside the enum,
                // returns None.
                default: return Enums.EReportType.None;
            }
        }
    }
}
