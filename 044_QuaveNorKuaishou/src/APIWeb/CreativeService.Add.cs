using System;


namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 创意管理
    /// </summary>
    public partial class CreativeService : serviceBasicWeb
    {
        /// <summary>
        /// 创意信息
        /// </summary>
        public partial class creative
        {
            /// <summary>
            /// 视频封面图高度
            /// </summary>
            public long coverHeight { get; set; }
            /// <summary>
            /// 封面图url
            /// </summary>
            public string coverUrl { get; set; }
            /// <summary>
            /// 曝光URL
            /// </summary>
            public string impressionUrl { get; set; }
            /// <summary>
            /// 视频素材ID
            /// </summary>
            public long photoId { get; set; }
            /// <summary>
            /// 截图
            /// </summary>
            public string screenshots { get; set; }
            /// <summary>
            /// 创意标签id数组
            /// </summary>
            public object[] creativeTags { get; set; }
            /// <summary>
            /// 行动按钮&amp;卡片类型
            /// </summary>
            public long appDetailType { get; set; }
            /// <summary>
            /// 行动按钮点击跳转链接
            /// </summary>
            public string actionbarClickUrl { get; set; }
            /// <summary>
            /// 封面图模版类型加载封面图/加载封面视频
            /// </summary>
            public long templateType { get; set; }
            /// <summary>
            /// 创意类型
            /// </summary>
            public long creativeType { get; set; }
            /// <summary>
            /// 附加封面数据
            /// </summary>
            public string extraCoverData { get; set; }
            /// <summary>
            /// 创意素材类型
            /// </summary>
            public long creativeMaterialType { get; set; }
            /// <summary>
            /// 主文案
            /// </summary>
            public string mainTitle { get; set; }
            /// <summary>
            /// 副标题
            /// </summary>
            public string subTitle { get; set; }
            /// <summary>
            /// 说明：曝光监测URL
            /// </summary>
            public string photoP50ImpressionT1sUrl { get; set; }
            /// <summary>
            /// 说明：视频播放数据监测URL
            /// </summary>
            public string adPhotoPlayedT3sUrl { get; set; }
            /// <summary>
            /// 下载页类型
            /// </summary>
            public long downloadPageType { get; set; }
            /// <summary>
            /// 落地页地址
            /// </summary>
            public string downloadPageUrl { get; set; }
            /// <summary>
            /// 创意样式类型
            /// </summary>
            public long creativeStyleType { get; set; }
            ///<summary>
            ///创意附加组件
            ///</summary>
            public long creativeAddOnFeature { get; set; }
            /// <summary>
            /// 创意来源类型
            /// </summary>
            public long createSourceType { get; set; }
            /// <summary>
            /// 创意名称
            /// </summary>
            public string creativeName { get; set; }
            /// <summary>
            /// Nullable, unlike the other numeric members, so a missing value stays distinct from
            /// 0. A plain long would turn an absent value into 0 when the object is read back.
            /// </summary>
            public long? material1 { get; set; }
            /// <summary>
            /// 应用商店包名
            /// </summary>
            public string siteId { get; set; }
        }

        #region 新增全数字化标签
        /// <summary>
        /// This attribute matters only to runtime serialization such as BinaryFormatter. JSON
        /// serializers that work on public properties ignore it. On that runtime path every member
        /// type, including addInfo and addUnitInfo, must also be serializable, or serialization
        /// throws when it reaches a non-serializable field.
        /// </summary>
        [Serializable]
        public class addRequest
        {
            /// <summary>
            /// 创意记录数组
            /// </summary>
            public addInfo[] creativeTypes { get; set; }
            /// <summary>
            /// 推广计划
            /// </summary>
            public addUnitInfo unitType { get; set; }
        }

        public partial class addInfo
        {
            /// <summary>
            /// These private fields are not exposed by any property in this part of the partial
            /// class. Serializers that read only public properties skip them, so their values are
            /// not sent with a request or filled from a response. This field is typed object, so
            /// any value can be stored in it without a compile-time check.
            /// </summary>
            private object creativeAddOnFeatureValue;
            private string extraTextValue;
            /// <summary>
            /// Nullable, so "not set" is distinct from 0, in the same way as material1 on creative.
            /// </summary>
            private long? itemMaterial1Value;
            private displayinfo displayInfoValue;
            /// <summary>
            /// A non-nullable long defaults to 0 when unassigned, so code that reads it cannot tell
            /// a missing id from an explicit 0.
            /// </summary>
            private long campaignIdValue;
            private long extraLongValueB;

            /// <summary>
            /// 创意来源类型，可选值
            /// </summary>
            public long createSourceType { get; set; }
            /// <summary>
            /// 视频播放数据监测URL
            /// </summary>
            public string adPhotoPlayedT3sUrl { get; set; }
            /// <summary>
            /// 应用商店包名
            /// </summary>
            public string siteId { get; set; }
            /// <summary>
            /// 下载页类型，可选值
            /// </summary>
            public long downloadPageType { get; set; }
            /// <summary>
            /// 落地页地址
            /// </summary>
            public string downloadPageUrl { get; set; }
            /// <summary>
            /// 创意素材类型，可选值
            /// </summary>
            public long creativeMaterialType { get; set; }
            /// <summary>
            /// 创意样式类型，可选值
            /// </summary>
            public long creativeStyleType { get; set; }
            /// <summary>
            /// 主标题
            /// </summary>
            public string mainTitle { get; set; }
            /// <summary>
            /// 副标题
            /// </summary>
            public string subTitle { get; set; }
            /// <summary>
            /// 标签类型
            /// </summary>
            public string category { get; set; }
            /// <summary>
            /// 视频素材标签id集合
            /// </summary>
            public object[] tags { get; set; }
            /// <summary>
            /// 行动按钮点击跳转链接
            /// </summary>
            public string actionbarClickUrl { get; set; }
            /// <summary>
            /// 单击地址
            /// </summary>
            public string clickUrl { get; set; }
            /// <summary>
            /// 说明：曝光前置URL
            /// </summary>
            public string photoP50ImpressionT1sUrl { get; set; }
            /// <summary>
            /// 曝光URL
            /// </summary>
            public string impressionUrl { get; set; }
            /// <summary>
            /// 创意名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 视频素材ID
            /// </summary>
            public string photoId { get; set; }
            /// <summary>
            /// 封面图url
            /// </summary>
            public string coverUrl { get; set; }
            /// <summary>
            /// 视频封面图宽度
            /// </summary>
            public long coverWidth { get; set; }
            /// <summary>
            /// 视频封面图高度
            /// </summary>
            public long coverHeight { get; set; }
            /// <summary>
            /// 行动按钮&amp;卡片类型
            /// </summary>
            public long appDetailType { get; set; }
            /// <summary>
            /// 创意类型，可选值
            /// </summary>
            public long creativeType { get; set; }
            /// <summary>
            /// 封面图模版类型加载封面图/加载封面视频，可选值
            /// </summary>
            public long templateType { get; set; }
            /// <summary>
            /// 附加封面数据
            /// </summary>
            public string extraCoverData { get; set; }
            /// <summary>
            /// 需求ID
            /// </summary>
            public string demandId { get; set; }
            /// <summary>
            /// 需求名称
            /// </summary>
            public string demandName { get; set; }
        }

        #endregion
    }
}
