using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {

        #region 广告日志
        /// <summary>
        /// 广告日志检索
        /// </summary>
        public partial class ToolsLogSearchReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }


            /// <summary>
            /// 对象 ID 列表，支持传入广告组 ID、广告计划 ID
            /// </summary>
            public List<long> object_id { get; set; }

            /// <summary>
            /// 获取该开始时间戳(格式 yyyy-MM-dd HH:mm:ss)之后所有变更日志
            /// </summary>
            public DateTime? start_time { get; set; }

            /// <summary>
            /// 获取该结束时间戳(格式 yyyy-MM-dd HH:mm:ss)之前所有变更日志
            /// </summary>
            public DateTime? end_time { get; set; }

            /// <summary>
            /// 分⻚页码
            /// </summary>
            public int? page { get; set; }

            /// <summary>
            /// 分⻚页⼤小⼤⼩小，取值范围为 [1, 100]
            /// </summary>
            public int? page_size { get; set; }
        }

        /// <summary>
        /// 广告日志检索
        /// </summary>
        public class ToolsLogSearchRsp
        {
            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { get; set; }

            /// <summary>
            /// 记录
            /// </summary>
            public List<Log> logs { get; set; }
        }

        public class Log
        {
            /// <summary>
            /// 日志标题
            /// </summary>
            public string content_title { get; set; }

            /// <summary>
            /// 对象类型
            /// </summary>
            public string object_type { get; set; }

            /// <summary>
            /// 对象 id
            /// </summary>
            public long object_id { get; set; }

            /// <summary>
            /// 对象名称
            /// </summary>
            public string object_name { get; set; }

            /// <summary>
            /// 创建时间
            /// <example>2019-11-16 20:12:05</example>
            /// </summary>
            public string create_time { get; set; }

            /// <summary>
            /// 	变更描述内容列表
            /// </summary>
            public List<string> content_log { get; set; }

            /// <summary>
            /// 	操作者的 username
            /// </summary>
            public string @operator { get; set; }

            /// <summary>
            /// 操作者的 IP
            /// </summary>
            public string opt_ip { get; set; }
        }
        #endregion

        #region 甲方素材包
        /// <summary>
        /// 甲方素材包获取
        /// </summary>
        public class ToolsProceduralPackageGetReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 素材包id
            /// </summary>
            public long? ad_id { get; set; }

            /// <summary>
            /// 搜索词汇,将根据素材包名称进行搜索
            /// </summary>
            public string keyword { get; set; }

            /// <summary>
            /// 当前请求⻚码，从 1 开始
            /// </summary>
            public int? page { get; set; }

            /// <summary>
            /// 分页大小，取值范围为 [1, 100]
            /// </summary>
            public int? page_size { get; set; }
        }

        /// <summary>
        /// 甲方素材包获取
        /// </summary>
        public class ToolsProceduralPackageGetRsp
        {
            /// <summary>
            /// 素材包列表信息
            /// </summary>
            public List<PackageItem> list { get; set; }

            /// <summary>
            /// 分⻚页信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// 素材包
        /// </summary>
        public class PackageItem
        {
            /// <summary>
            /// 素材包ID
            /// </summary>
            public long id { get; set; }
            
            /// <summary>
            /// 素材包名称
            /// </summary>
            public string name { get; set; }
            
            /// <summary>
            /// 创建时间
            /// <example>2014-08-25 10:00:00, null</example>
            /// </summary>
            public string create_time { get; set; }

            /// <summary>
            /// 生效账户列表
            /// </summary>
            public List<string> advertisers { get; set; }

            /// <summary>
            /// 素材生产状态
            /// </summary>
            public int? status { get; set; }
        }
        #endregion

        #region 获取商品/铂滔系列商品
        /// <summary>
        /// 获取商品/铂滔系列商品请求
        /// </summary>
        public class ToolsAdvertiserStorbrilaViaPackReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 搜索词汇，将根据 商品名称或商品 id 等进行搜索，在模糊匹配搜索过程中可以返回素材包相关信息
            /// </summary>
            public string keyword { get; set; }

            /// <summary>
            /// 商品类型获取 	1. ⻜鸽店铺:PAGE_OD < />2. ⻜鸽店铺:PRODUCT_OD < />3. ⻜鸽店铺:INDEX_OD < />4. 聚⻰店铺:PRODUCT_NC
            /// </summary>
            public string store_type { get; set; }

            /// <summary>
            ///当前请求页码，从 1 开始
            /// </summary>
            public int? page { get; set; }

            /// <summary>
            /// 当前请求结果数量，默认 20，范围 1-100
            /// </summary>
            public int? page_size { get; set; }
        }

        /// <summary>
        /// 获取商品/铂滔系列商品响应
        /// </summary>
        public class ToolsAdvertiserStorbrilaViaPackRsp
        {
            /// <summary>
            /// 分⻚页信息
            /// </summary>
            public PageInfo page_info { get; set; }

            /// <summary>
            /// 商品列表信息
            /// </summary>
            public List<StoreItem> list { get; set; }
        }

        /// <summary>
        /// 商品
        /// </summary>
        public class StoreItem
        {
            /// <summary>
            /// 商品 ID
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// 数量
            /// </summary>
            public int? count { get; set; }

            /// <summary>
            /// 商品类型
            /// </summary>
            public string store_type { get; set; }

            /// <summary>
            /// 商品名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 关联的转化列表
            /// </summary>
            public List<string> conversion { get; set; }

            /// <summary>
            /// 创建时间
            /// </summary>
            public long create_time { get; set; }

            /// <summary>
            /// 更新时间
            /// </summary>
            public long update_time { get; set; }

            /// <summary>
            /// 商品页面地址
            /// </summary>
            public string page_url { get; set; }
        }

        /// <summary>
        /// 行动号召文案请求
        /// </summary>
        public partial class ToolsActionTextPackReq
        {
            /// <summary>
            /// These fields are private, so only code inside this partial class can read or set
            /// them. The public shape of the request stays advertiser_id and landing_type. Any
            /// other part of the partial class that exposes them adds to what callers see.
            /// </summary>
            private string actionText;
            private long? actionTextId;

            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 落地页类型
            /// </summary>
            public string landing_type { get; set; }
        }

        #endregion
    }
}
