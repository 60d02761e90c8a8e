/*
 * Plain data classes hold clue records, store details, clue callback requests, site creation
 * requests and video bricks. Every property reads and writes a private field under a snake_case
 * name, with no validation or conversion. ClueInfo nests a StoreInfo and VideoAssembly nests lists
 * of LocalSource and OnlineSource, so callers build the inner objects first and assign them.
 * Reference-typed values stay null until set, while numbers start at zero unless declared
 * nullable.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService
    {
        public partial class ClueInfo
        {
            /// <summary>
            /// Nullable, so a missing clue type stays null instead of reading as 0; gender and age
            /// below follow the same rule.
            /// </summary>
            public int? clue_type { get => clueType; set => clueType = value; }

            public string module_name { get => extraString1; set => extraString1 = value; }

            public string module_id { get => extraString2; set => extraString2 = value; }

            /// <summary>
            /// Times are kept as raw strings with no parsing, so any format passes through
            /// unchanged; date below is handled the same way.
            /// </summary>
            public string create_time { get => createTime; set => createTime = value; }


            public string date { get => extraString4; set => extraString4 = value; }

            /// <summary>
            /// Unlike clue_type, this is a non-nullable long, so an unset source reads as 0 and
            /// cannot be told apart from an explicit 0.
            /// </summary>
            public long clue_source { get => clueSource; set => clueSource = value; }

            public string name { get => contactName; set => contactName = value; }

            public string telephone { get => telephoneValue; set => telephoneValue = value; }
            private string telephoneValue;

            public int? gender { get => extraNullableInt2; set => extraNullableInt2 = value; }

            public int? age { get => ageValue; set => ageValue = value; }

            public string email { get => emailAddress; set => emailAddress = value; }

            public string weixin { get => extraString8; set => extraString8 = value; }

            public string qq { get => extraString9; set => extraString9 = value; }

            public string province_name { get => extraString10; set => extraString10 = value; }

            public string city_name { get => cityName; set => cityName = value; }

            public string address { get => extraString12; set => extraString12 = value; }

            public string location { get => extraString13; set => extraString13 = value; }

            public string remark { get => extraString14; set => extraString14 = value; }

            public string remark_dict { get => extraString15; set => extraString15 = value; }

            public string form_remark { get => extraString16; set => extraString16 = value; }

            public string app_name { get => appName; set => appName = value; }

            public string convert_status { get => convertStatus; set => convertStatus = value; }

            /// <summary>
            /// Holds a nested StoreInfo that is null until assigned, so code reading store fields
            /// must check it first.
            /// </summary>
            public StoreInfo store { get => extraStoreInfo; set => extraStoreInfo = value; }
        }

        /// <summary>
        /// Flat holder of store and store-pack details; the two ids are longs that default to 0,
        /// and the text fields default to null.
        /// </summary>
        public class StoreInfo
        {
            private long storeId;
            public long store_id { get => storeId; set => storeId = value; }

            private string storeName;
            public string store_name { get => storeName; set => storeName = value; }

            private long storePackId;
            public long store_pack_id { get => storePackId; set => storePackId = value; }

            private string storePackName;
            public string store_pack_name { get => storePackName; set => storePackName = value; }

            private string storeLocation;
            public string store_location { get => storeLocation; set => storeLocation = value; }

            private string storeAddress;
            public string store_address { get => storeAddress; set => storeAddress = value; }

            private string storeRemark;

            public string store_remark { get => storeRemark; set => storeRemark = value; }


            private string storePackRemark;
            public string store_pack_remark { get => storePackRemark; set => storePackRemark = value; }

        }

        /// <summary>
        /// Carries an advertiser id list, a clue id, a source code and a convert-state code;
        /// advertiser ids are strings here, while ToolsSiteCreateReq takes a single long.
        /// </summary>
        public class ToolsClueCallbackReq
        {
            private List<string> advertiserIdList;
            public List<string> advertiser_ids { get => advertiserIdList; set => advertiserIdList = value; }

            private string clueIdText;
            public string clue_id { get => clueIdText; set => clueIdText = value; }

            private long sourceCode;
            /// <summary>
            /// Both numeric codes here are non-nullable longs, so leaving them unset sends 0 rather
            /// than null.
            /// </summary>
            public long source { get => sourceCode; set => sourceCode = value; }

            private long clueConvertState;
            public long clue_convert_state { get => clueConvertState; set => clueConvertState = value; }
        }

        public class ToolsSiteCreateReq
        {
            private long advertiserIdValue;
            public long advertiser_id { get => advertiserIdValue; set => advertiserIdValue = value; }

            private string siteName;
            public string name { get => siteName; set => siteName = value; }

            /// <summary>
            /// Typed as List&lt;object&gt;, so bricks of any class, such as VideoAssembly, can be
            /// mixed in one list; nothing here checks their shape.
            /// </summary>
            private List<object> brickList;
            public List<object> bricks { get => brickList; set => brickList = value; }
        }

        /// <summary>
        /// Describes one video element: a name, local and online source lists, and a box given by
        /// x, y, width and height as doubles that start at 0.
        /// </summary>
        public class VideoAssembly
        {
            private string videoName;
            public string name { get => videoName; set => videoName = value; }

            private List<LocalSource> localSourceList;
            public List<LocalSource> local_source { get => localSourceList; set => localSourceList = value; }

            private List<OnlineSource> _online_source;
            public List<OnlineSource> online_source { get => _online_source; set => _online_source = value; }

            private double xCoordinate;
            public double x { get => xCoordinate; set => xCoordinate = value; }

            private double yCoordinate;
            public double y { get => yCoordinate; set => yCoordinate = value; }

            private double frameWidth;
            public double width { get => frameWidth; set => frameWidth = value; }

            private double frameHeight;
            public double height { get => frameHeight; set => frameHeight = value; }

            /// <summary>
            /// The @ prefix lets the reserved word float serve as the property name; the value it
            /// holds is a string, not a number.
            /// </summary>
            private string floatText;
            public string @float { get => floatText; set => floatText = value; }
        }


        /// <summary>
        /// Wraps a single origin URL string so online sources can sit in a list beside local ones.
        /// </summary>
        public class OnlineSource
        {
            private string _origin_url;
            public string origin_url { get => _origin_url; set => _origin_url = value; }
        }

        /// <summary>
        /// Points to a video by its vid together with a poster string; both stay null until set.
        /// </summary>
        public class LocalSource
        {
            private string videoId;
            public string vid { get => videoId; set => videoId = value; }

            private string posterUrl;
            public string poster { get => posterUrl; set => posterUrl = value; }
        }
    }
}
