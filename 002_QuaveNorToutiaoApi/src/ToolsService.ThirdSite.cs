using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService:serviceBaisc
    {
        /// <summary>
        /// 请求入参
        /// </summary>
        public partial class AppManagementExtendPackageReq
        {
            /// <summary>
            /// page is an alias over pageNumber, which is declared in another part of this partial
            /// class; both names read and write the same value, so setting either one changes what
            /// the other returns. A null page leaves pageNumber null.
            /// </summary>
            public int? page { set { pageNumber = value; } get { return pageNumber; } }
            /// <summary>
            /// page_size likewise reads and writes pageSize; because there is no separate storage,
            /// whichever name is assigned last wins.
            /// </summary>
            public int? page_size { set { pageSize = value; } get { return pageSize; } }
        }
        /// <summary>
        /// 输出值
        /// </summary>
        public class AppManagementExtendPackageRsp
        {
            /// <summary>
            /// 列表
            /// </summary>
            public List<AppManagementExtendPackageItem> list { set; get; }

            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { set; get; }
        }

        /// <summary>
        /// One promotion package row. status holds the code as a string ("1" to "4" per the list
        /// below), so compare against string values, not integers; reason is meaningful only when
        /// status is "2".
        /// </summary>
        public class AppManagementExtendPackageItem
        {
            /// <summary>
            /// 推广包审核失败原因
            /// </summary>
            public string reason { get; set; }
            /// <summary>
            /// 推广包状态： 1: 审核中
            /// 2: 审核失败
            /// 3: 审核通过
            /// 4: 线下维护中
            /// </summary>
            public string status { get; set; }
            /// <summary>
            /// 推广包更新时间 yyyy-mm-dd
            /// </summary>
            public string update_time { get; set; }
            /// <summary>
            /// 推广包版本名
            /// </summary>
            public string version_name { get; set; }
            /// <summary>
            /// 渠道包id
            /// </summary>
            public string channel_id { get; set; }
            /// <summary>
            /// 下载地址
            /// </summary>
            public string download_url { get; set; }
            /// <summary>
            /// 推广包id
            /// </summary>
            public string package_id { get; set; }
        }

        /// <summary>
        /// 稿件检测
        /// </summary>
        public class AppFiltering
        {
            /// <summary>
            /// 稿件状态  AUDITED审核通过，UNSUBMITTED未提审 ,AUDITING审核中 ,NON_PERMISSION没权限， OFFLINE已下线
            /// </summary>
            public string status { set; get; }
        }
        /// <summary>
        /// 请求入参
        /// </summary>
        public class toolsThirdSiteReq
        {
            /// <summary>
            /// 广告账户
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 页码
            /// </summary>
            public int? page { set; get; }
            /// <summary>
            /// 每页数量
            /// </summary>
            public int? page_size { set; get; }
            /// <summary>
            /// 筛选条件配置
            /// </summary>
            public filtering filtering { set; get; }
        }

        /// <summary>
        /// 筛选条件
        /// </summary>
        public class filtering
        {
            /// <summary>
            /// 稿件id
            /// </summary>
            public string site_id { set; get; }
            /// <summary>
            /// 稿件名称
            /// </summary>
            public string site_name { set; get; }
            /// <summary>
            /// 创建时间起始时间
            /// </summary>
            public string start_time { set; get; }
            /// <summary>
            /// 创建时间结束时间
            /// </summary>
            public string end_time { set; get; }
        }

        /// <summary>
        /// 输出值
        /// </summary>
        public class toolsThirdSiteRsp
        {
            /// <summary>
            /// 列表
            /// </summary>
            public List<SiteList> list { set; get; }

            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { set; get; }
        }

        /// <summary>
        /// 稿件
        /// </summary>
        public class SiteList
        {
            /// <summary>
            /// 审核状态
            /// </summary>
            public string audit_status { get; set; }
            /// <summary>
            /// 稿件创建时间
            /// </summary>
            public string create_time { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 稿件id
            /// </summary>
            public long site_id { get; set; }
            /// <summary>
            /// 缩略图
            /// </summary>
            public string thumbnail { get; set; }

            /// <summary>
            /// 推广地址
            /// </summary>
            public string url { get; set; }

        }
    }
}
