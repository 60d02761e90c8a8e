/*
 * Declares the request and response shapes the creative service uses for adding an advanced
 * programmed creative and for fetching a unit's creative detail, all nested inside the partial
 * CreativeService class. An add response wraps a result that carries only an optional unit id,
 * next to an error message. A detail response carries a numeric result, a host name, an error
 * message and a Creatives object. Creatives holds the shared tracking links and page settings plus
 * a list of per-creative entries. The classes only hold data and have no behavior of their own.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 快创意工具接口
    /// </summary>
    public partial class CreativeService : serviceBasicWeb
    {
        public partial class advancedProgrammedAddResponse
        {
            public advancedProgrammedAddResult data { get; set; }
            public string error_msg { get; set; }
        }
        /// <summary>
        /// Only the unit id is carried, and it is nullable, so a missing value stays null instead
        /// of turning into zero.
        /// </summary>
        public class advancedProgrammedAddResult
        {
            public long? unitId { get; set; }
        }
        /// <summary>
        /// Holds the same single nullable unit id as advancedProgrammedAddResult, but as a separate
        /// type.
        /// </summary>
        public class unitdata
        {
            public long? unitId { get; set; }
        }
        /// <summary>
        /// Marked serializable so instances can pass through runtime serialization. The unit id is
        /// a string here, while the response types hold it as a long.
        /// </summary>
        [Serializable]
        public class detailRequest
        {
            /// <summary>
            /// 单元id
            /// </summary>
            public string unitId { get; set; }
        }
        public class detailResponse
        {
            /// <summary>
            /// Unlike the nullable numbers elsewhere, result is a plain long, so it reads 0 when it
            /// was never set.
            /// </summary>
            public long result { get; set; }
            public Creatives creatives { get; set; }
            public string hostname { get; set; }
            public string error_msg { get; set; }
        }
        public class Creatives
        {
            /// <summary>
            /// 点击链接地址
            /// </summary>
            public object clickUrl { get; set; }
            /// <summary>
            /// Typed as object like the other tracking links, so a value of any shape can be stored
            /// without conversion.
            /// </summary>
            public object actionbarClickUrl { get; set; }
            /// <summary>
            /// 第三方曝光监测链接
            /// </summary>
            public object impressionUrl { get; set; }
            /// <summary>
            /// 视频3秒播放监测链接
            /// </summary>
            public object adPhotoPlayedT3sUrl { get; set; }
            /// <summary>
            /// 视频5秒播放监测链接
            /// </summary>
            public object adPhotoPlayedT5sUrl { get; set; }
            public string liveTrackUrl { get; set; }
            public long? liveCreativeType { get; set; }
            public long? createSourceType { get; set; }
            public long? creativeMaterialType { get; set; }
            public long? downloadPageType { get; set; }
            /// <summary>
            /// 创意详情页url
            /// </summary>
            public string downloadPageUrl { get; set; }
            /// <summary>
            /// Holds one entry per creative. The list can be null, so check it before iterating.
            /// </summary>
            public List<Creativelistparam> creativeListParam { get; set; }
            /// <summary>
            /// 快手站点 ID
            /// </summary>
            public string siteId { get; set; }
        }

        public partial class Creativelistparam
        {
            private Creativeextradisplayinfo creativeExtraDisplayInfoValue;
            private object extraObjectValue;
            private long? campaignTypeValue;
            private long? nullableLongValueB;

            /// <summary>
            /// 创意ID
            /// </summary>
            public long id { get; set; }
            /// <summary>
            /// 创意名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 图片URL
            /// </summary>
            public string coverUrl { get; set; }
            /// <summary>
            /// 图片宽
            /// </summary>
            public long? coverWidth { get; set; }
            /// <summary>
            /// 图片高
            /// </summary>
            public long? coverHeight { get; set; }
            /// <summary>
            /// 原生创意引导动作标题
            /// </summary>
            public string actionBar { get; set; }
            /// <summary>
            /// 原生创意描述
            /// </summary>
            public string description { get; set; }
            /// <summary>
            /// 原生创意素材1
            /// </summary>
            public object material1 { get; set; }
            /// <summary>
            /// 原生创意素材2
            /// </summary>
            public object material2 { get; set; }
            public long? appDetailType { get; set; }
            public long? creativeType { get; set; }
            /// <summary>
            /// 创意封面图额外数据
            /// </summary>
            public string extraCoverData { get; set; }
            public string photoId { get; set; }
            public string screenshots { get; set; }
            public long? creativeMaterialType { get; set; }
            public long? createSourceType { get; set; }
            public object extendField { get; set; }
            /// <summary>
            /// createTime, campaignId and unitId are not nullable, so an entry that never had them
            /// set reports 0 rather than null, and 0 cannot be told apart from a real zero.
            /// </summary>
            public long createTime { get; set; }
            public long? creativeStyleType { get; set; }
            public string exposeTag { get; set; }
            public long? creativeAddOnFeature { get; set; }
            public long campaignId { get; set; }
            public long unitId { get; set; }
            public Creativedisplayinfo creativeDisplayInfo { get; set; }
        }
    }
}
