/*
 * Lists landing pages through one HTTP call: pageList wraps the request in PostData, builds the
 * endpoint from the path constants, and posts it through KuaishouHttpClient.PostWithRetry, which
 * returns a Result wrapping pageListResponse. The nested classes are plain property bags whose
 * public snake_case properties read and write private backing fields. pageListResponse carries a
 * count plus pageListInfo entries, each holding compsInfo components, while clueInfo nests
 * pageInfo, compInfo and compDetail the same way.
 */
using System;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API
{
    /// <summary>
    /// Holds no instance state, only constants, so one instance can serve calls for different
    /// advertisers and headers.
    /// </summary>
    public class LpService : serviceBasic
    {
        // The path segments of the landing-page list call.
        const string URL_openLpGroup = "openLpGroup";
        const string URL_page = "page";
        const string URL_idlst = "idlst";

        ///<summary>
        ///<para>广告投放页</para>
        ///</summary>
        public Result<pageListResponse> pageList(AuthHeader header, pageListRequest req)
        {
            // The caller supplies the AuthHeader on every call; nothing here stores it between
            // calls.
            PostData<pageListRequest> data = new PostData<pageListRequest>(req);
            // The order of BuildUrl arguments fixes the segment order: openLpGroup, page, an empty
            // segment, then idlst. PostWithRetry takes the response type first and the request
            // type second, the reverse of PostData's single request type.
            return KuaishouHttpClient.PostWithRetry<pageListResponse, pageListRequest>(header, BuildUrl(URL_openLpGroup, URL_page,"", URL_idlst), data, "1032", 3, false);
        }

        #region request
        /// <summary>
        /// Only the request class carries this attribute; none of the response classes below has
        /// it.
        /// </summary>
        [Serializable]
        public class pageListRequest
        {
            private long advertiserId;
            /// <summary>
            /// Left null unless the caller assigns an array.
            /// </summary>
            private int[] view_comps1;
            /// <summary>
            /// page and page_size are nullable so a caller can leave them unset, whereas
            /// advertiser_id, a plain long, is 0 when never assigned.
            /// </summary>
            private int? page1;
            private int? page_size1;

            public long advertiser_id { get => advertiserId; set => advertiserId = value; }
            public int[] view_comps { get => view_comps1; set => view_comps1 = value; }
            public int? page { get => page1; set => page1 = value; }
            public int? page_size { get => page_size1; set => page_size1 = value; }
        }

        #endregion

        #region response


        public class pageListResponse
        {
            private int total_count1;
            private pageListInfo[] details1 ;


            /// <summary>
            /// total_count is stored independently of details, so nothing here ties it to
            /// details.Length.
            /// </summary>
            public int total_count { get => total_count1; set => total_count1 = value; }
            public pageListInfo[] details { get => details1; set => details1 = value; }
        }

        public class pageListInfo
        {
            private long id1;
            private string name1;
            private compsInfo[] comps1;
            private string url1;
            private int biz_type1;
            /// <summary>
            /// Timestamps stay strings; no conversion to DateTime happens in this class.
            /// </summary>
            private string create_time1;
            private string update_time1;

            public long id { get => id1; set => id1 = value; }
            public string name { get => name1; set => name1 = value; }
            public compsInfo[] comps { get => comps1; set => comps1 = value; }
            public string url { get => url1; set => url1 = value; }
            public int biz_type { get => biz_type1; set => biz_type1 = value; }
            public string create_time { get => create_time1; set => create_time1 = value; }
            public string update_time { get => update_time1; set => update_time1 = value; }
        }

        public class compsInfo
        {
            private long id1;
            private int type1;
            private string name1;
            /// <summary>
            /// Typed as object, so its shape is whatever deserialization produces and callers must
            /// inspect it at runtime.
            /// </summary>
            private object props1;

            public long id { get => id1; set => id1 = value; }
            public int type { get => type1; set => type1 = value; }
            public string name { get => name1; set => name1 = value; }
            public object props { get => props1; set => props1 = value; }
        }

        /// <summary>
        /// Groups a clue's status strings with the page and component it came from and the
        /// submitted details.
        /// </summary>
        public class clueInfo
        {
            private long id1;
            private string clue_stat1;
            private string follow_stat1;
            private string call_stat1;
            private string remark1;
            private pageInfo page1;
            private compInfo comp1;
            private compDetail[] details1;
            private string create_time1;
            private string update_time1;

            public long id { get => id1; set => id1 = value; }
            public string clue_stat { get => clue_stat1; set => clue_stat1 = value; }
            public string follow_stat { get => follow_stat1; set => follow_stat1 = value; }
            public string call_stat { get => call_stat1; set => call_stat1 = value; }
            public string remark { get => remark1; set => remark1 = value; }
            public pageInfo page { get => page1; set => page1 = value; }
            public compInfo comp { get => comp1; set => comp1 = value; }
            public compDetail[] details { get => details1; set => details1 = value; }
            public string create_time { get => create_time1; set => create_time1 = value; }
            public string update_time { get => update_time1; set => update_time1 = value; }
        }

        public class pageInfo
        {
            private long id1;
            private string name1;

            public long id { get => id1; set => id1 = value; }
            public string name { get => name1; set => name1 = value; }
        }

        public class compInfo
        {
            private long id1;
            /// <summary>
            /// type is a long here, while compsInfo.type is an int.
            /// </summary>
            private long type1;
            private string name1;

            public long id { get => id1; set => id1 = value; }
            public long type { get => type1; set => type1 = value; }
            public string name { get => name1; set => name1 = value; }
        }

        public class compDetail
        {
            /// <summary>
            /// key, value and compType are all strings, so any typing of the value is left to the
            /// caller.
            /// </summary>
            private string key1;
            private string value1;
            private string compType1;

            public string key { get => key1; set => key1 = value; }
            public string value { get => value1; set => value1 = value; }
            public string compType { get => compType1; set => compType1 = value; }
        }
        #endregion
    }
}
