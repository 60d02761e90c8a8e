/*
 * Plain data classes nested in CreativeService describe the shape of a creative update and of a
 * photo upload reply, and none of them contains logic. An updateRequest pairs one unitId string
 * with one UpdateCreatives, which holds a single Auditerror and an array of
 * UpdateCreativelistparam entries, so one request carries many creative entries under one unit.
 * Most numeric fields are long?, so an unset value stays null rather than becoming 0.
 */
using Prilarix.Common;
using log4net;

namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService : serviceBasicWeb
    {
        public partial class Creativelistparam
        {
             
            /// <summary>
            /// Holds a nested Creativeextradisplayinfo object for exposeTag, whereas
            /// UpdateCreativelistparam carries exposeTag as a flat string.
            /// </summary>
            public Creativeextradisplayinfo creativeExtraDisplayInfo { get; set; }

             
            /// <summary>
            /// Typed as object, so it can hold any value or null, and readers must check its
            /// runtime type before using it.
            /// </summary>
            public object stickerTitle { get; set; }

             
            public long? campaignType { get; set; }

             
            public long? unitSourceType { get; set; }
        }

        public class Creativedisplayinfo
        {
             
            public string actionBar { get; set; }

             
            public string description { get; set; }

             
        }

        public class Creativeextradisplayinfo
        {
            public string exposeTag { get; set; }

             
        }

        public class uploadPhotoResponse
        {
             
            /// <summary>
            /// Non-nullable, unlike most numbers here, so it reads 0 when never assigned and an
            /// unset value can't be told apart from a real 0.
            /// </summary>
            public long result { get; set; }

             
            public string url { get; set; }

             
            public string hostname { get; set; }

             
            public string error_msg { get; set; }
        }

        public class updateRequest
        {
             
            public string unitId { get; set; } 
             
            /// <summary>
            /// One UpdateCreatives per request, and several creatives travel together in its
            /// creativeListParam array.
            /// </summary>
            public CreativeService.UpdateCreatives creatives { get; set; } 
        }

        public class UpdateCreatives
        {
             
            public long? createSourceType { get; set; }

             
            public object actionbarClickUrl { get; set; }

             
            public object clickUrl { get; set; }

             
            public object adPhotoPlayedT3sUrl { get; set; }

             
            public object impressionUrl { get; set; }

             
            public string siteId { get; set; }

             
            public long? downloadPageType { get; set; }

             
            public string downloadPageUrl { get; set; }

            /// <summary>
            /// Each of the four Auditerror arrays is object[] and is null until assigned, so check
            /// it before indexing.
            /// </summary>
            public CreativeService.Auditerror auditError { get; set; }

             
            /// <summary>
            /// Null, not empty, when unassigned, so any loop over it needs a null check first.
            /// </summary>
            public CreativeService.UpdateCreativelistparam[] creativeListParam { get; set; }
        }

        public class Auditerror {
             
            public object[] auditErrorStickerTitle { get; set; }

             
            public object[] auditErrorDescriptionTitle { get; set; }

             
            public object[] auditErrorPhoto { get; set; }

             
            public object[] auditErrorCover { get; set; }
        }
        public partial class UpdateCreativelistparam
        {
             
            public string photoId { get; set; }

             
            public string description { get; set; }

             
            public long? appDetailType { get; set; }

             
            public string actionBar { get; set; }

             
            public string exposeTag { get; set; }

             
            /// <summary>
            /// A null id is distinct from 0, which lets an entry without an id be told apart from
            /// one whose id is 0.
            /// </summary>
            public long? id { get; set; }

             
            public string name { get; set; }

             
            public string coverUrl { get; set; }

             
            public long? coverWidth { get; set; }

             
            public long? coverHeight { get; set; }

             
            public long? createTime { get; set; }

             
            /// <summary>
            /// Declared as object like the URL fields above, so its content has no fixed type here.
            /// </summary>
            public object material1 { get; set; }

             
            public long? creativeType { get; set; }

             
            public string extraCoverData { get; set; }

             
            public long? createSourceType { get; set; }

             
            public long? creativeMaterialType { get; set; }

             
            public long? creativeAddOnFeature { get; set; }

             
            public long? creativeStyleType { get; set; }

             
            public string screenshots { get; set; }

             
        }




    }
}
