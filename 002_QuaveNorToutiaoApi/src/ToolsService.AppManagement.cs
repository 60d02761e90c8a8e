/*
 * Plain data classes for app management requests and responses, nested in ToolsService, with
 * snake_case properties that hold no logic. The package-parse response returns an event_id, and
 * the package-get request takes an event_id of the same string type alongside the advertiser, so
 * the two are used in that order. Booking and booking-record requests share the page, page_size
 * and time-range shape.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class AppManagementAppRsp
        {
            /// <summary>
            /// This part of the partial class adds only the paging block; its other members are
            /// declared elsewhere in the class.
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// Times here are kept as strings, so no date parsing or time zone handling happens in this
        /// class.
        /// </summary>
        public class AppManagementItem
        {
            public string package_id { get; set; }
            public string package_name { get; set; }
            public long app_cloud_id { get; set; }
            public string app_name { get; set; }
            public string version { get; set; }
            public string download_url { get; set; }
            public string icon_url { get; set; }
            public string publish_time { get; set; }
            public string update_time { get; set; }
            public string create_time { get; set; }
            public string scheduled_publish_time { get; set; }
        }


        /// <summary>
        /// The search, status and time-range fields are all optional: a string left null or a
        /// time-range left null simply stays unset.
        /// </summary>
        public class AppManagementBookingReq
        {
            public long advertiser_id { get; set; }
            public string search_key { get; set; }
            public string search_type { get; set; }
            public string status { get; set; }
            /// <summary>
            /// Nullable so an unset page differs from an explicit 0.
            /// </summary>
            public int? page { get; set; }
            public int? page_size { get; set; }
            public AppManagementTime create_time { get; set; }
            public AppManagementTime scheduled_publish_time { get; set; }
        }
        #region 预约安装 二期

        /// <summary>
        /// package_id narrows the records to one package.
        /// </summary>
        public class AppManagementBookingRecordsReq
        {
            public long advertiser_id { get; set; }
            public string package_id { get; set; }
            public string host_type { get; set; }
            public int? page { get; set; }
            public int? page_size { get; set; }
            public AppManagementTime create_time { get; set; }

        }

        public class AppManagementBookingRecordsRsp
        {
            /// <summary>
            /// The list pairs with page_info, so callers page through records with page and
            /// page_size from the request.
            /// </summary>
            public List<AppManagementBookingRecordsItem> list { get; set; }
            public PageInfo page_info { get; set; }

        }

        public class AppManagementBookingRecordsItem
        {
            public long ad_id { get; set; }
            public long creative_id { get; set; }
            public string order_id { get; set; }
            public string package_id { get; set; }
            public string req_id { get; set; }
            public string create_time { get; set; }
        }
        #endregion

        #region 分包下发相关


        public class AppDownloadPackageParseReq
        {
            public long advertiser_id { get; set; }
            public string download_url { get; set; }
        }


        public class AppDownloadPackageParseRsp
        {
            /// <summary>
            /// The only output of a parse request; the package state is not in this response.
            /// </summary>
            public string event_id { get; set; }

        }


        public class AppDownloadPackageGetReq
        {

            public long advertiser_id { get; set; }
            /// <summary>
            /// Reuses the event_id from AppDownloadPackageParseRsp.
            /// </summary>
            public string event_id { get; set; }
        }


        public class AppDownloadPackageGetRsp
        {
            /// <summary>
            /// Kept as a raw string, so status values are not checked here.
            /// </summary>
            public string package_status { get; set; }
        }
        #endregion

        #region 应用管理 二期

        public partial class AppManagementExtendPackageReq
        {
            private int? pageNumber;
            private int? pageSize;
            public long advertiser_id { get; set; }
            public string package_id { get; set; }
            public AppFiltering filtering { get; set; }
        }
        #endregion
    }
}
