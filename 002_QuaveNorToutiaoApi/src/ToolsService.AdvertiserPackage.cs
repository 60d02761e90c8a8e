/*
 * Declares plain data classes nested in ToolsService that describe request and response shapes for
 * advertiser tools: goods list items, ad preview QR codes, linked accounts with their shared
 * advertisers, advertiser packages, and a log search request. The types hold only properties or
 * fields and no logic. Response classes are built from each other: a package response holds a
 * PageInfo and a list of DownloadItem, and an account item holds a list of SharedAdvertisers.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class ToolsAdvertiserGoodsListItem
        {
            public string product_id { get; set; }
            public string product_name { get; set; }
            public string pay_type { get; set; }
            public string biz_type { get; set; }
            public string create_time { get; set; }
            public string check_status { get; set; }
            public string status { get; set; }
            /// <summary>
            /// stock and sell_num are nullable, so a missing count stays null instead of reading as
            /// zero; the other goods fields, create_time included, are kept as strings.
            /// </summary>
            public long? stock { get; set; }
            public long? sell_num { get; set; }
            public string url { get; set; }
        }

        public class ToolsAdPreviewQrcodeGetReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// In the request id_type is a plain string, while the response's id_type property is
            /// an IdType object carrying the id and the QR code message URL.
            /// </summary>
            public string id_type { get; set; }
            public long id { get; set; }
        }
        public class ToolsAdPreviewQrcodeGetRsp
        {
            public long advertiser_id { get; set; }
            public IdType id_type { get; set; }
        }
        public class IdType
        {
            /// <summary>
            /// Nullable, so an absent id stays null rather than zero.
            /// </summary>
            public long? id { get; set; }
            public string qrcode_msg_url { get; set; }
        }


        public class ToolsIesAccountSearchReq
        {
            public long advertiser_id { get; set; }
        }
        public class ToolsIesAccountSearchItem
        {
            public long advertiser_id { get; set; }
            public string advertiser_name { get; set; }
            public string aweme_id { get; set; }
            public string aweme_name { get; set; }
            public string aweme_avatar { get; set; }
            public string bind_type { get; set; }
            public string status { get; set; }
            /// <summary>
            /// start_date is a non-nullable DateTime, so when it is never set it holds
            /// DateTime.MinValue.
            /// </summary>
            public DateTime start_date { get; set; }
            public string commerce_user_level { get; set; }
            /// <summary>
            /// Each entry pairs the id and name of one advertiser this account is shared with.
            /// </summary>
            public List<SharedAdvertisers> list { get; set; }
        }
        public class SharedAdvertisers
        {
            public long shared_advertiser_id { get; set; }
            public string shared_advertiser_name { get; set; }
        }


        public class ToolsAdvertiserPackageGetReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// page and page_size are nullable, so either can be left unset.
            /// </summary>
            public int? page { get; set; }
            public int? page_size { get; set; }
        }
        public class ToolsAdvertiserPackageGetRsp
        {
            public PageInfo page_info { get; set; }
            public List<DownloadItem> list { get; set; }
        }
        public class DownloadItem
        {
            public long id { get; set; }
            public long advertiser_id { get; set; }
            public string cdn_url { get; set; }
            public string tos_url { get; set; }
            public string name { get; set; }
            public string package_name { get; set; }
            /// <summary>
            /// size, version and modify_time are held as strings, not as numbers or dates.
            /// </summary>
            public string size { get; set; }
            public string version { get; set; }
            public string modify_time { get; set; }
            public string channel_code { get; set; }
        }


        public partial class ToolsLogSearchReq
        {
            /// <summary>
            /// logIds can hold several ids; the nullable fields can stay unset, unlike
            /// advertiserId, which defaults to zero.
            /// </summary>
            private long advertiserId;
            private List<long> logIds;
            private DateTime? startTime;
            private DateTime? endTime;
            private int? pageIndex;
            private int? pageSize;
        }
    }
}
