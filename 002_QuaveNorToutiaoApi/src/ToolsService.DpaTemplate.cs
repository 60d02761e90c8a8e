/*
 * Defines the data shapes, nested inside ToolsService, that carry requests and replies for four
 * lookups: programmatic creative templates, DPA dictionaries, the product lines available to an
 * advertiser, and clue forms. Each lookup pairs a request class with a response class, and each
 * response holds a list of item objects, with a PageInfo alongside the list for the paged lookups.
 * Paging fields are nullable ints, so an unset page or page size stays null instead of becoming 0.
 * The classes contain no logic. Their lowercase, underscore-separated property names are public
 * member names, so renaming one changes what every caller and serializer sees.
 */
using System.Collections.Generic;
namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 附加功能
    /// </summary>
    public partial class ToolsService: serviceBaisc
    {
        #region 获取程序化创意
        public partial class DpaCode
        {
            /// <summary>
            /// Passes the value straight through to nameValue with no checks, so it returns exactly
            /// what was last assigned, including null or an empty string.
            /// </summary>
            public string name { get { return nameValue; } set { nameValue = value; } }
            /// <summary>
            /// Backing store for name; it is null until the setter runs.
            /// </summary>
            private string nameValue;
        }
        /// <summary>
        /// 获取模板类型接口请求对象
        /// </summary>
        public class DpaTemplateGetReq
        {
            /// <summary>选填；广告主账户 ID</summary>
            public long advertiser_id { get; set; }
            /// <summary>选填；分页，拉取第几页</summary>
            public int? page { get; set; }
            /// <summary>选填；分页，每页的数量</summary>
            public int? page_size { get; set; }
        }

        /// <summary>
        /// 获取模板类型接口返回对象
        /// </summary>
        public class DpaTemplateGetRsp
        {
            /// <summary>选填；模板类型列表</summary>
            public List<DpaTemplateItem> list { get; set; }
            /// <summary>选填；分页信息对象</summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// 广告程序化模板
        /// </summary>
        public class DpaTemplateItem
        {
            /// <summary>必填；程序化创意模板 ID</summary>
            public int template_id { get; set; }
            /// <summary>必填；程序化创意模板名称</summary>
            public string template_name { get; set; }
            /// <summary>必填；程序化创意模板类型，单图(single_image)，多图(multi_image)，都有(ANY)</summary>
            public string template_mode { get; set; }
            /// <summary>必填；模板所属行业，默认返回-1，代表不属于任何行业</summary>
            public int? industry { get; set; }
            /// <summary>必填；DPA广告创意模板是否为公共（true 为公共， false 为私有）</summary>
            public bool? is_public { get; set; }
            /// <summary>必填；程序化创意模板参数列表</summary>
            public List<TemplateData> template_data_list { get; set; }
        }

        /// <summary>
        /// 程序化创意模板参数
        /// </summary>
        public class TemplateData
        {
            /// <summary>
            /// Unlike the surrounding properties, this one and template_image_url carry no
            /// documentation; both are plain strings that start as null.
            /// </summary>
            public string web_url { get; set; }
            public string template_image_url { get; set; }

        }
        #endregion

        #region 获取dpa库
        /// <summary>
        /// 获取dpa库接口请求对象
        /// </summary>
        public class DpaDictGetReq
        {
            /// <summary>必填；广告主账户 ID</summary>
            public long advertiser_id { get; set; }
            /// <summary>必填；产品类型：公众号(148) 小程序(7) APP(127)</summary>
            public long platform_id { get; set; }
        }

        /// <summary>
        /// 获取dpa库接口返回对象
        /// </summary>
        public class DpaDictGetRsp
        {
            /// <summary>必填；dpa库列表</summary>
            public List<DpaDict> list { get; set; }
        }

        /// <summary>
        /// Dpa库
        /// </summary>
        public class DpaDict
        {
            /// <summary>必填；dpa库原始id 推荐id用这个字段值</summary>
            public int id { get; set; }
            /// <summary>必填；进xml标签id 推荐id是 这个字段值 X id</summary>
            public int dpa_id { get; set; }
            /// <summary>必填；Dpa标签名 testXXX</summary>
            public string default_word { get; set; }
            /// <summary>必填；名字 就是默认理由</summary>
            public string name { get; set; }
        }
        #endregion

        #region 获取当前账户下的可用产品线
        /// <summary>
        /// 获取当前账户下的可用产品线接口请求对象
        /// </summary>
        public class DpaProductAvailablesReq
        {
            /// <summary>必填；广告主账户 ID</summary>
            public long advertiser_id { get; set; }
        }

        /// <summary>
        /// 获取当前账户下的可用产品线接口返回对象
        /// </summary>
        public class DpaProductAvailablesRsp
        {
            /// <summary>必填；可用产品线列表</summary>
            public List<ProductItem> dpa_product_availables { get; set; }
        }

        /// <summary>
        /// The platform_id here is an int, while DpaDictGetReq.platform_id is a long. Copying a
        /// value from this item into that request widens implicitly, for example 127 stays 127, but
        /// going the other way needs an explicit cast.
        /// </summary>
        public class ProductItem
        {
            /// <summary>必填；投放类型</summary>
            public int platform_id { get; set; }
            /// <summary>必填；投放类型名称</summary>
            public string name { get; set; }
        }
        #endregion

        #region 获取线索表单
        /// <summary>
        /// 获取线索表单接口请求对象
        /// </summary>
        public class ToolsClueGetReq
        {
            /// <summary>选填；广告主ID</summary>
            public List<string> advertiser_ids { get; set; }
            /// <summary>选填；起始时间</summary>
            public string start_time { get; set; }
            /// <summary>选填；截止时间</summary>
            public string end_time { get; set; }
            /// <summary>选填；分页，拉取第几页</summary>
            public int? page { get; set; }
            /// <summary>选填；分页，每页的数量</summary>
            public int? page_size { get; set; }
        }

        /// <summary>
        /// 获取线索表单接口返回对象
        /// </summary>
        public class ToolsClueGetRsp
        {
            /// <summary>选填；分页信息对象，包含 total_number 总数，total_page 总页数，current_page 当前分页，page_size 每页数量</summary>
            public PageInfo page_info { get; set; }
            /// <summary>选填；线索列表</summary>
            public List<ClueInfo> list { get; set; }
        }


        public partial class ClueInfo
        {
            /// <summary>
            /// Only the first seven fields, clueIdValue through externalUrlValue, back the public
            /// properties in this declaration; no member here reads or writes the remaining fields.
            /// </summary>
            private string clueIdValue;
            private string advertiserIdValue;
            private string advertiserNameValue;
            private string adIdValue;
            private string adNameValue;
            private string siteIdValue;
            private string externalUrlValue;
            /// <summary>
            /// Nullable, so a missing clue type stays null instead of collapsing to 0.
            /// </summary>
            private int? clueType;
            private string extraString1;
            private string extraString2;
            private string createTime;
            private string extraString4;
            /// <summary>
            /// Unlike most fields here, this is a non-nullable long, so it holds 0 until assigned
            /// and cannot express "absent".
            /// </summary>
            private long clueSource;
            private string contactName;
            private string extraString3;
            private int? extraNullableInt2;
            /// <summary>
            /// Nullable like clueType, so an unknown age stays null rather than becoming 0.
            /// </summary>
            private int? ageValue;
            private string emailAddress;
            private string extraString8;
            private string extraString9;
            private string extraString10;
            private string cityName;
            private string extraString12;
            private string extraString13;
            private string extraString14;
            private string extraString15;
            private string extraString16;
            private string appName;
            private string convertStatus;
            /// <summary>
            /// A reference to a StoreInfo object, which is null until one is assigned. Code that
            /// reads it must check for null first.
            /// </summary>
            private StoreInfo extraStoreInfo;

            /// <summary>必填；线索 ID</summary>
            public string clue_id { get { return clueIdValue; } set { clueIdValue = value; } }
            /// <summary>必填；广告主 ID</summary>
            public string advertiser_id { get { return advertiserIdValue; } set { advertiserIdValue = value; } }
            /// <summary>必填；广告主名称</summary>
            public string advertiser_name { get { return advertiserNameValue; } set { advertiserNameValue = value; } }
            /// <summary>必填；广告计划 ID</summary>
            public string ad_id { get { return adIdValue; } set { adIdValue = value; } }
            /// <summary>必填；广告计划名称</summary>
            public string ad_name { get { return adNameValue; } set { adNameValue = value; } }
            /// <summary>必填；站点 ID</summary>
            public string site_id { get { return siteIdValue; } set { siteIdValue = value; } }
            /// <summary>必填；落地页地址</summary>
            public string external_url { get { return externalUrlValue; } set { externalUrlValue = value; } }
        }
        #endregion

    }
}
