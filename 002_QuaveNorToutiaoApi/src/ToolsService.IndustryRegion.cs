/*
 * Plain request and response classes for four tool queries, nested inside ToolsService: industry
 * lookup, region lookup, an advertiser's stores and an advertiser's goods list. Each request class
 * holds the query parameters, and each response class holds a list of item objects. The two paged
 * responses also hold a PageInfo. Every public property only reads and writes its own private
 * field, so nothing validates, converts or defaults a value beyond the C# default for its type.
 * The ranges and allowed values in the summaries therefore depend on the caller.
 */
namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具相关接口
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        #region Ocean Engine

        /// <summary>
        ///    <para>接口请求参数类.</para>
        /// </summary>
        public partial class ToolsAdIndustryGetReq
        {
            /// <summary>
            /// <para>广告主等级：返回等级1，2，3对应的行业信息 如果未指定等级，返回3个等级的行业信息</para>
            /// </summary>
            public System.Nullable<int> level
            {
                // The level property has no field of that name; it is stored in industryId.
                // Writing level changes industryId, and reading it returns whatever industryId
                // holds. A null leaves the level unspecified, which the summary describes as
                // asking for all three levels.
                get
                {
                    return this.industryId;
                }
                set
                {
                    this.industryId = value;
                }
            }
            /// <summary>
            /// <para>行业类型：“ind”: 广告主行业，搜索APP行业使用“ind”, “ad”: 广告行业</para>
            /// </summary>
            public string type
            {
                // The type property is stored in industryKeyword. Any string is accepted
                // unchanged, so only "ind" or "ad" from the summary are meaningful, and a misspelt
                // value passes through unnoticed.
                get
                {
                    return this.industryKeyword;
                }
                set
                {
                    this.industryKeyword = value;
                }
            }
        }

        /// <summary>
        ///    <para>接口请求返回参数类.</para>
        /// </summary>
        public class ToolsAdIndustryGetRsp
        {
            /// <summary>
            /// This stays null until a value is assigned, so code that iterates list on a response
            /// where nothing was set must check for null first.
            /// </summary>
            private System.Collections.Generic.List<ToolsAdIndustryGetItem> itemList;
            /// <summary>
            /// <para>行业信息</para>
            /// </summary>
            public System.Collections.Generic.List<ToolsAdIndustryGetItem> list
            {
                get
                {
                    return this.itemList;
                }
                set
                {
                    this.itemList = value;
                }
            }
        }

        /// <summary>
        ///    <para>行业类型.</para>
        /// </summary>
        public class ToolsAdIndustryGetItem
        {
            /// <summary>
            /// This is a plain long, unlike the other IDs in this class, so an item whose ID was
            /// never set reads as 0 rather than null.
            /// </summary>
            private long industryId;
            private string industryName;
            /// <summary>
            /// The level is nullable, and so are the three ancestor ID fields below. A missing
            /// value shows as null instead of 0, which keeps "not given" apart from a real number.
            /// </summary>
            private System.Nullable<long> industryLevel;
            /// <summary>
            /// Each level has a pair of an ID and a name, kept as separate fields. Nothing here
            /// keeps a pair consistent, so an ID can be set without its name and the reverse.
            /// </summary>
            private System.Nullable<long> firstIndustryId;
            private string firstIndustryName;
            private System.Nullable<long> secondIndustryId;
            private string secondIndustryName;
            private System.Nullable<long> thirdIndustryId;
            private string thirdIndustryName;
            /// <summary>
            /// <para>行业ID</para>
            /// </summary>
            public long industry_id
            {
                get
                {
                    return this.industryId;
                }
                set
                {
                    this.industryId = value;
                }
            }
            /// <summary>
            /// <para>行业名称</para>
            /// </summary>
            public string industry_name
            {
                get
                {
                    return this.industryName;
                }
                set
                {
                    this.industryName = value;
                }
            }
            /// <summary>
            /// <para>行业等级</para>
            /// </summary>
            public System.Nullable<long> level
            {
                // The request sends level as an int? but each item carries it as a long?.
                // Comparing a request value with an item value converts the int to long, so a
                // request level of 2 matches an item level of 2L.
                get
                {
                    return this.industryLevel;
                }
                set
                {
                    this.industryLevel = value;
                }
            }
            /// <summary>
            /// <para>一级行业ID</para>
            /// </summary>
            public System.Nullable<long> first_industry_id
            {
                get
                {
                    return this.firstIndustryId;
                }
                set
                {
                    this.firstIndustryId = value;
                }
            }
            /// <summary>
            /// <para>一级行业名称</para>
            /// </summary>
            public string first_industry_name
            {
                get
                {
                    return this.firstIndustryName;
                }
                set
                {
                    this.firstIndustryName = value;
                }
            }
            /// <summary>
            /// <para>二级行业ID</para>
            /// </summary>
            public System.Nullable<long> second_industry_id
            {
                get
                {
                    return this.secondIndustryId;
                }
                set
                {
                    this.secondIndustryId = value;
                }
            }
            /// <summary>
            /// <para>二级行业名称</para>
            /// </summary>
            public string second_industry_name
            {
                get
                {
                    return this.secondIndustryName;
                }
                set
                {
                    this.secondIndustryName = value;
                }
            }
            /// <summary>
            /// <para>三级行业ID</para>
            /// </summary>
            public System.Nullable<long> third_industry_id
            {
                get
                {
                    return this.thirdIndustryId;
                }
                set
                {
                    this.thirdIndustryId = value;
                }
            }
            /// <summary>
            /// <para>三级行业名称</para>
            /// </summary>
            public string third_industry_name
            {
                get
                {
                    return this.thirdIndustryName;
                }
                set
                {
                    this.thirdIndustryName = value;
                }
            }
        }

        /// <summary>
        ///    <para>接口请求参数类.</para>
        /// </summary>
        public class ToolsRegionGetReq
        {
            /// <summary>
            /// This is a free string with no check. The summary lists advertiser and
            /// store_and_motion as the values it expects.
            /// </summary>
            private string regionType;
            /// <summary>
            /// The summary mixes lowercase words (all, province_and_city) with uppercase levels
            /// (PROVINCE, CITY, DISTRICT). This class keeps the text exactly as given and does not
            /// change its case.
            /// </summary>
            private string regionLevel;
            /// <summary>
            /// <para>平台类型 设备/门店：advertiser, 设备/门店+行动轨迹人群（美国定向）：store_and_motion</para>
            /// </summary>
            public string region_type
            {
                get
                {
                    return this.regionType;
                }
                set
                {
                    this.regionType = value;
                }
            }
            /// <summary>
            /// <para>区域级别 全部区域：all 中国地区：province_and_city 以及三级：PROVINCE CITY DISTRICT</para>
            /// </summary>
            public string region_level
            {
                get
                {
                    return this.regionLevel;
                }
                set
                {
                    this.regionLevel = value;
                }
            }
        }

        /// <summary>
        ///    <para>接口请求返回参数类.</para>
        /// </summary>
        public class ToolsRegionGetRsp
        {
            /// <summary>
            /// As in the industry response, this list is null unless assigned, and an empty result
            /// is only an empty list if something set it to one.
            /// </summary>
            private System.Collections.Generic.List<ToolsRegionGetItem> regionItems;
            /// <summary>
            /// <para>行政区划列表</para>
            /// </summary>
            public System.Collections.Generic.List<ToolsRegionGetItem> list
            {
                get
                {
                    return this.regionItems;
                }
                set
                {
                    this.regionItems = value;
                }
            }
        }

        /// <summary>
        /// A flat region record. Regions form a tree only by matching parent_id to another item's
        /// id. For example, an item with parent_id 100 sits under the item whose id is 100.
        /// </summary>
        public class ToolsRegionGetItem
        {
            private long regionId;
            private string regionName;
            /// <summary>
            /// This is a non-nullable long, so a top-level region with no parent value reads as 0.
            /// The code cannot tell a missing parent from a parent whose ID is 0.
            /// </summary>
            private long parentId;
            /// <summary>
            /// This field sits behind the region_level property. Its value is text and takes
            /// whatever string was set, with no mapping to the request's region_level values.
            /// </summary>
            private string regionLevelText;
            /// <summary>
            /// <para>行政区划ID</para>
            /// </summary>
            public long id
            {
                get
                {
                    return this.regionId;
                }
                set
                {
                    this.regionId = value;
                }
            }
            /// <summary>
            /// <para>行政区划名称</para>
            /// </summary>
            public string name
            {
                get
                {
                    return this.regionName;
                }
                set
                {
                    this.regionName = value;
                }
            }
            /// <summary>
            /// <para>上级行政区划ID</para>
            /// </summary>
            public long parent_id
            {
                get
                {
                    return this.parentId;
                }
                set
                {
                    this.parentId = value;
                }
            }
            /// <summary>
            /// <para>区域级别</para>
            /// </summary>
            public string region_level
            {
                get
                {
                    return this.regionLevelText;
                }
                set
                {
                    this.regionLevelText = value;
                }
            }
        }

        /// <summary>
        ///    <para>接口请求参数类.</para>
        /// </summary>
        public class ToolsAdvertiserStorbrilaViaReq
        {
            /// <summary>
            /// Defaults to 0 when never set; nothing here rejects 0 or a negative ID before the
            /// request is used.
            /// </summary>
            private long advertiserId;
            /// <summary>
            /// The summary gives "ad_link" as the value and says the types can be combined.
            /// Combining them is up to the caller, because the property holds a single string
            /// exactly as set.
            /// </summary>
            private string searchType;
            /// <summary>
            /// The summary asks for a page number greater than 1, but the setter stores any int or
            /// null. For example, 0 is kept as 0 and never raised or rejected.
            /// </summary>
            private System.Nullable<int> pageNumber;
            /// <summary>
            /// Per the summary, the allowed range is 1 to 500 inclusive. Nothing clamps it, so
            /// setting 1000 stores 1000, and null leaves the size unspecified.
            /// </summary>
            private System.Nullable<int> pageSizeValue;
            /// <summary>
            /// <para>用来提供广告数据的客户账户ID</para>
            /// </summary>
            public long advertiser_id
            {
                get
                {
                    return this.advertiserId;
                }
                set
                {
                    this.advertiserId = value;
                }
            }
            /// <summary>
            /// <para>“ad_link”：查询广告核查链接，指定类型时，需保证至少有一个对应推广目的的组件状态为启用（可组合查询）</para>
            /// </summary>
            public string type
            {
                get
                {
                    return this.searchType;
                }
                set
                {
                    this.searchType = value;
                }
            }
            /// <summary>
            /// <para>页码，必须大于1</para>
            /// </summary>
            public System.Nullable<int> page
            {
                get
                {
                    return this.pageNumber;
                }
                set
                {
                    this.pageNumber = value;
                }
            }
            /// <summary>
            /// <para>页面大小，1&lt;=page_size&lt;= 500</para>
            /// </summary>
            public System.Nullable<int> page_size
            {
                get
                {
                    return this.pageSizeValue;
                }
                set
                {
                    this.pageSizeValue = value;
                }
            }
        }

        /// <summary>
        ///    <para>接口请求返回参数类.</para>
        /// </summary>
        public class ToolsAdvertiserStorbrilaViaRsp
        {
            /// <summary>
            /// Holds the paging details returned with the store list. It is a separate object from
            /// the list, so reading it when nothing was set gives null.
            /// </summary>
            private PageInfo pageInfoValue;
            /// <summary>
            /// The list holds the store entries for the requested page. With page_info, this lets a
            /// caller step through pages by raising page on the next request.
            /// </summary>
            private System.Collections.Generic.List<ToolsAdvertiserStorbrilaViaItem> storeItems;
            /// <summary>
            /// <para>分页信息</para>
            /// </summary>
            public PageInfo page_info
            {
                get
                {
                    return this.pageInfoValue;
                }
                set
                {
                    this.pageInfoValue = value;
                }
            }
            /// <summary>
            /// <para>门店对象信息列表</para>
            /// </summary>
            public System.Collections.Generic.List<ToolsAdvertiserStorbrilaViaItem> list
            {
                get
                {
                    return this.storeItems;
                }
                set
                {
                    this.storeItems = value;
                }
            }
        }

        /// <summary>
        ///    <para>待审核广告的客户账户下门店对象.</para>
        /// </summary>
        public class ToolsAdvertiserStorbrilaViaItem
        {
            /// <summary>
            /// Every store field is a reference or nullable type, so each can be null on its own,
            /// and none depends on another being set.
            /// </summary>
            private string webUrl;
            private string storeAddress;
            private string storeName;
            /// <summary>
            /// Unlike the request's type, which is a string, a store's type is a nullable long. The
            /// two mean different things and cannot be compared directly.
            /// </summary>
            private System.Nullable<long> storeType;
            /// <summary>
            /// <para>门店链接</para>
            /// </summary>
            public string web_url
            {
                get
                {
                    return this.webUrl;
                }
                set
                {
                    this.webUrl = value;
                }
            }
            /// <summary>
            /// <para>门店地址</para>
            /// </summary>
            public string address
            {
                get
                {
                    return this.storeAddress;
                }
                set
                {
                    this.storeAddress = value;
                }
            }
            /// <summary>
            /// <para>门店名称</para>
            /// </summary>
            public string name
            {
                get
                {
                    return this.storeName;
                }
                set
                {
                    this.storeName = value;
                }
            }
            /// <summary>
            /// <para>门店类型</para>
            /// </summary>
            public System.Nullable<long> type
            {
                get
                {
                    return this.storeType;
                }
                set
                {
                    this.storeType = value;
                }
            }
        }

        /// <summary>
        ///    <para>接口请求参数类.</para>
        /// </summary>
        public class ToolsAdvertiserGoodsListReq
        {
            /// <summary>
            /// Like the store request, this holds an account ID, a page and a page size. Here,
            /// though, the summaries give no page range.
            /// </summary>
            private long advertiserId;
            private System.Nullable<int> pageNumber;
            private System.Nullable<int> pageSizeValue;
            /// <summary>
            /// This stays null unless a filter object is assigned. The summary requires at least
            /// one of the six filter fields and combines several with AND; neither rule is checked
            /// here.
            /// </summary>
            private ToolsAdvertiserGoodsListFilter filter3;
            /// <summary>
            /// <para>商品开通代投的广告账户ID</para>
            /// </summary>
            public long advertiser_id
            {
                get
                {
                    return this.advertiserId;
                }
                set
                {
                    this.advertiserId = value;
                }
            }
            /// <summary>
            /// <para>页码</para>
            /// </summary>
            public System.Nullable<int> page
            {
                get
                {
                    return this.pageNumber;
                }
                set
                {
                    this.pageNumber = value;
                }
            }
            /// <summary>
            /// <para>每页数据的数量</para>
            /// </summary>
            public System.Nullable<int> page_size
            {
                get
                {
                    return this.pageSizeValue;
                }
                set
                {
                    this.pageSizeValue = value;
                }
            }
            /// <summary>
            /// <para>过滤条件，有多条件时，通过并列关系组合。product_id, product_name, start_time,end_time, status , check_status至少要存在一个</para>
            /// </summary>
            public ToolsAdvertiserGoodsListFilter filtering
            {
                get
                {
                    return this.filter3;
                }
                set
                {
                    this.filter3 = value;
                }
            }
        }

        /// <summary>
        /// A holder for the goods-list filter. Every criterion is a string, so none is parsed, and
        /// each is passed on exactly as the caller wrote it.
        /// </summary>
        public class ToolsAdvertiserGoodsListFilter
        {
            private string productId;
            private string productName;
            /// <summary>
            /// The start and end times are strings, not dates, so no format is checked. Nothing
            /// ensures the start comes before the end.
            /// </summary>
            private string startTimeValue;
            private string endTimeValue;
            /// <summary>
            /// Status is free text with no allowed values listed, unlike check_status below.
            /// </summary>
            private string statusValue;
            /// <summary>
            /// The summary gives four review states: NOT_SUBMITTED, IN_REVIEW, REJECTED and
            /// APPROVED. Any other string is stored just the same.
            /// </summary>
            private string checkStatusValue;
            /// <summary>
            /// <para>商品ID</para>
            /// </summary>
            public string product_id
            {
                get
                {
                    return this.productId;
                }
                set
                {
                    this.productId = value;
                }
            }
            /// <summary>
            /// <para>商品名称</para>
            /// </summary>
            public string product_name
            {
                get
                {
                    return this.productName;
                }
                set
                {
                    this.productName = value;
                }
            }
            /// <summary>
            /// <para>失效日期开始时间</para>
            /// </summary>
            public string start_time
            {
                get
                {
                    return this.startTimeValue;
                }
                set
                {
                    this.startTimeValue = value;
                }
            }
            /// <summary>
            /// <para>失效日期结束时间</para>
            /// </summary>
            public string end_time
            {
                get
                {
                    return this.endTimeValue;
                }
                set
                {
                    this.endTimeValue = value;
                }
            }
            /// <summary>
            /// <para>商品状态</para>
            /// </summary>
            public string status
            {
                get
                {
                    return this.statusValue;
                }
                set
                {
                    this.statusValue = value;
                }
            }
            /// <summary>
            /// <para>商品的审核状态（NOT_SUBMITTED:未提交；IN_REVIEW:审核中；REJECTED:审核拒绝；APPROVED:审核通过）</para>
            /// </summary>
            public string check_status
            {
                get
                {
                    return this.checkStatusValue;
                }
                set
                {
                    this.checkStatusValue = value;
                }
            }
        }

        /// <summary>
        ///    <para>接口请求返回参数类.</para>
        /// </summary>
        public class ToolsAdvertiserGoodsListRsp
        {
            /// <summary>
            /// Same layout as the store response: the paging details plus a list. Both are null
            /// until assigned.
            /// </summary>
            private PageInfo pageInfoValue;
            /// <summary>
            /// Holds the goods entries for the requested page.
            /// </summary>
            private System.Collections.Generic.List<ToolsAdvertiserGoodsListItem> goodsItems;
            /// <summary>
            /// <para>分页信息</para>
            /// </summary>
            public PageInfo page_info
            {
                get
                {
                    return this.pageInfoValue;
                }
                set
                {
                    this.pageInfoValue = value;
                }
            }
            /// <summary>
            /// <para>商品信息列表</para>
            /// </summary>
            public System.Collections.Generic.List<ToolsAdvertiserGoodsListItem> list
            {
                get
                {
                    return this.goodsItems;
                }
                set
                {
                    this.goodsItems = value;
                }
            }
        }

        public partial class ToolsAdvertiserGoodsListItem
        {
            /// <summary>
            /// The goods ID is a string here, matching the string product_id in the filter, so the
            /// two can be compared as text without conversion.
            /// </summary>
            private string goodsId;
            private string goodsName;
            private string goodsImage;
            private string bizType;
            private string createTime;
            private string checkStatus;
            private string goodsDescription;
            /// <summary>
            /// This nullable long sits beside the string createTime, so the class can hold a
            /// creation time both as text and as a number. Neither value is derived from the other
            /// here.
            /// </summary>
            private System.Nullable<long> createTimeValue;
            /// <summary>
            /// Nullable, so a missing sales count stays null instead of reading as 0 sales.
            /// </summary>
            private System.Nullable<long> sellNum;
            private string goodsSource;
        }
        #endregion
    }
}
