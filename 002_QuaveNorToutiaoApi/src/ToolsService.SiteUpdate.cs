/*
 * Defines the data shapes the tools service exchanges for landing sites: creating, updating
 * content, changing status, previewing, reading and listing sites, plus the link and phone event
 * objects. The types hold no logic, so a caller fills a request object and the matching response
 * object receives the result. The static import of CreativeService brings its nested types into
 * scope here, and Site and DownloadEvent are partial, so other members of those classes live in
 * their other parts.
 */
using System.Collections.Generic;
using static QuaveNor.Toutiao.Api.CreativeService;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class DownloadEvent
        {
            public List<AndroidLink> android_link
            {
                // Reads and writes the androidLinkList field directly, so both names always refer
                // to the same list, and assigning null stores null.
                get { return androidLinkList; }
                set { androidLinkList = value; }
            }
        }

        public class IosLink
        {
            public string link_type { get; set; }
            public string url { get; set; }
        }

        public class AndroidLink
        {
            public string link_type { get; set; }
            public string url { get; set; }
            public string quick_app { get; set; }
        }

        public class LinkEvent
        {
            public string name { get; set; }
            public List<Link> link { get; set; }
        }

        public class TelephoneEvent
        {
            public string name { get; set; }
            public SmartPhone smart_phone { get; set; }
        }

        public class SmartPhone
        {
            public long instance_id { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Because this is a long, a number with a leading zero or a plus sign cannot be held
            /// as written.
            /// </summary>
            public long phone_number { get; set; }
            public long call_display { get; set; }
        }

        public class ToolsSiteCreateRsp
        {
            public string site_id { get; set; }
        }

        public class ToolsSiteUpdateReq
        {
            public long advertiser_id { get; set; }
            public string site_id { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Typed as object, so elements of any type can be stored, and readers must check each
            /// element's runtime type before use.
            /// </summary>
            public List<object> bricks { get; set; }
        }

        public class ToolsSiteUpdateStatusReq
        {
            public long advertiser_id { get; set; }
            public List<string> site_ids { get; set; }
            /// <summary>
            /// One status string goes with the whole site_ids list.
            /// </summary>
            public string status { get; set; }
        }

        public class ToolsSiteUpdateStatusRsp
        {
            /// <summary>
            /// Each entry pairs a site_id with a message, so a caller can match failures back to
            /// the ids it sent.
            /// </summary>
            public List<Fail> fail { get; set; }
        }

        public class Fail
        {
            public string message { get; set; }
            public string site_id { get; set; }
        }

        public class ToolsSitePreviewReq
        {
            public long advertiser_id { get; set; }
            public string site_id { get; set; }
        }

        public class ToolsSitePreviewRsp
        {
            public string url { get; set; }
        }


        public class ToolsSiteReadReq
        {
            public long advertiser_id { get; set; }
            public string site_id { get; set; }
        }

        public class ToolsSiteReadRsp
        {
            public List<object> bricks { get; set; }
        }

        public class ToolsSiteGetReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Nullable so the paging values can be left unset, which differs from sending zero.
            /// </summary>
            public int? page { get; set; }
            public int? page_size { get; set; }
            public string status { get; set; }
            public ToolsSiteGetFilter filtering { get; set; }
        }

        public class ToolsSiteGetFilter
        {
            public string search { get; set; }
        }

        public class ToolsSiteGetRsp
        {
            public PageInfo page_info { get; set; }
            public List<Site> list { get; set; }
        }

        public partial class Site
        {
            private string siteIdValue;
            private string nameValue;
            private string siteCategory;
            private string siteStatusText;
            private string siteExtra;

            public string siteId
            {
                get { return siteIdValue; }
                // Stores the value without any check, so null or empty ids are accepted.
                set { siteIdValue = value; }
            }
        }
    }
}
