using System;
using System.Collections.Generic;

namespace QuaveNor.SEM.Qh360
{
    /// <summary>
    /// 360 凤舞创意（封窗、引导词、列表、链接、子链、短引导）。
    /// Written from its callers (Prilarix.BllSEM / Data.V3.SEM ListEvent, EditEvent and the
    /// Build*Parameters methods, and the 047 Fengwu service interfaces): only the members they read.
    /// </summary>
    [Serializable]
    public class FengwuwindowsType
    {
        /// <summary>创意ID</summary>
        public long Id { get; set; }
        /// <summary>推广计划ID</summary>
        public long PlanId { get; set; }
        /// <summary>推广组ID</summary>
        public long GroupId { get; set; }
        /// <summary>设备类型，1 为计算机，其他为移动</summary>
        public int device_type { get; set; }
        /// <summary>创意状态</summary>
        public string status { get; set; }
        /// <summary>广告状态</summary>
        public string ad_status { get; set; }
        /// <summary>封窗</summary>
        public WindowItem[] windows { get; set; }
        /// <summary>引导词</summary>
        public GuideItem[] guides { get; set; }
        /// <summary>链接</summary>
        public LinkItem[] links { get; set; }
        /// <summary>列表</summary>
        public LinkItem[] lists { get; set; }
        /// <summary>子链</summary>
        public SublinkItem[] sublinks { get; set; }
        /// <summary>短引导</summary>
        public GuideItem[] short_guides { get; set; }

        [Serializable]
        public class WindowItem
        {
            public string title { get; set; }
            public string url { get; set; }
            /// <summary>图片地址</summary>
            public string iurl { get; set; }
            public string dece { get; set; }
        }

        [Serializable]
        public class GuideItem
        {
            public string key { get; set; }
            public List<GuideValue> values { get; set; }
        }

        [Serializable]
        public class GuideValue
        {
            public string text { get; set; }
            public string url { get; set; }
            public string dece { get; set; }
        }

        [Serializable]
        public class LinkItem
        {
            public string title { get; set; }
            public string url { get; set; }
            public string dece { get; set; }
            /// <summary>列表项描述1</summary>
            public string dece1 { get; set; }
            /// <summary>列表项描述2</summary>
            public string dece2 { get; set; }
            /// <summary>列表项类型代码（1-7）</summary>
            public string dece3 { get; set; }
        }

        [Serializable]
        public class SublinkItem
        {
            public string title { get; set; }
            public string url { get; set; }
        }
    }
}
