using QuaveNor.Model;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Targeting settings for one ad. Array fields start as null, and non-nullable ints such as
    /// net, customAge and autoExpansion start as 0, so 0 cannot be told apart from "not set". Only
    /// sex is nullable and can tell these apart.
    /// </summary>
    public class EditorAudience
    {
        /// <summary>
        /// 年龄
        /// </summary>
        public int[] age { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public int? sex { get; set; }

        /// <summary>
        /// 教育水平
        /// </summary>
        public int[] education { get; set; }

        /// <summary>
        /// 受众区域(地域)
        /// </summary>
        public int[] region { get; set; }

        /// <summary>
        /// 自定义区域
        /// </summary>
        public CustomArea customArea { get; set; }

        public int[] useractiontype { get; set; }

        public int[] device { get; set; }

        /// <summary>
        /// 联网方式
        /// </summary>
        public int net { get; set; }

        public App app { get; set; }

        /// <summary>
        /// 搜索意图标签
        /// </summary>
        public IntentTag[] intentTag { get; set; }

        /// <summary>
        /// 搜索意图强度
        /// </summary>
        public int intentIntension { get; set; }

        /// <summary>
        /// 定向关键词
        /// </summary>
        public string[] keywords { get; set; }

        /// <summary>
        /// 定向关键词是否允许扩展
        /// </summary>
        public int keywordsExtend { get; set; }

        /// <summary>
        /// 媒体分类定向
        /// </summary>
        public int[] articleType { get; set; }

        /// <summary>
        /// 指定媒体 ID 定向 ID
        /// </summary>
        public long[] crowd { get; set; }

        /// <summary>
        /// 指定媒体 ID 不定向 ID
        /// </summary>
        public long[] excludeCrowd { get; set; }

        /// <summary>
        /// 媒体定向类型
        /// </summary>
        public int mediaBindType { get; set; }

        /// <summary>
        /// 广告标签出现的位置
        /// </summary>
        public int[] place { get; set; }

        /// <summary>
        /// 广告需要触发的业务类型
        /// </summary>
        public int[] bizArea { get; set; }

        /// <summary>
        /// 媒体分类 ID 定向 ID
        /// </summary>
        public long[] mediaCategories { get; set; }

        /// <summary>
        /// 媒体分类定向类型
        /// </summary>
        public int mediaCategoriesBindType { get; set; }

        /// <summary>
        /// 媒体定向类型 ID
        /// </summary>
        public int mediaidsBindType { get; set; }

        /// <summary>
        /// 自定义媒体分类
        /// </summary>
        public long[] mediaPackage { get; set; }

        /// <summary>
        /// 指定媒体 ID
        /// </summary>
        public long[] mediaids { get; set; }

        /// <summary>
        /// 新兴趣各分类定向[10001=X,10002=Y]
        /// </summary>
        public int[] newInterests { get; set; }
        /// <summary>
        /// 定向 Android 版本 ID
        /// </summary>
        public int[] androidVersion { get; set; }

        /// <summary>
        /// 定向 IOS 版本 ID
        /// </summary>
        public int[] iosVersion { get; set; }

        /// <summary>
        /// 人生阶段
        /// </summary>
        public int[] lifeStage { get; set; }

        /// <summary>
        /// 自定义定向媒体分类
        /// </summary>
        public long[] customMediaPackage { get; set; }

        /// <summary>
        /// 自定义年龄定向范围
        /// </summary>
        public int customAge { get; set; }

        /// <summary>
        /// 是否自动扩展受众
        /// </summary>
        public int autoExpansion { get; set; }
    }


    /// <summary>
    /// 自定义区域 圆形 半径
    /// </summary>
    public class CustomArea
    {
        /// <summary>
        /// 经度
        /// </summary>
        public double x { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double y { get; set; }

        /// <summary>
        /// 范围半径
        /// </summary>
        public int r { get; set; }

        /// <summary>
        /// 地理位置识别字符串
        /// </summary>
        public string locationname { get; set; }

    }

    /// <summary>
    /// Serializable lets BinaryFormatter copy this type, including the hidden fields behind the
    /// auto-properties. EditorAudience and CustomArea do not carry the attribute, so they cannot be
    /// binary-serialized this way.
    /// </summary>
    [Serializable]
    public class AppinfoType
    {
        /// <summary>
        /// An explicit public parameterless constructor. It stays available if other constructors
        /// are added later, which XmlSerializer and similar serializers need to create instances.
        /// </summary>
        public AppinfoType()
        {
        }

        public string appName { get; set; }

        public string apkName { get; set; }

        public string appUrl { get; set; }

        /// <summary>
        /// Nullable, so a missing docId stays distinct from an id of 0.
        /// </summary>
        public long? docId { get; set; }

        /// <summary>
        /// Nullable for the same reason as docId: an absent channel is null, not 0.
        /// </summary>
        public long? channelId { get; set; }

        public string openurl { get; set; }

        /// <summary> 013 ExportHelper.SmartExportGrid reads the app by these names: appName, channelId (0 when absent) and the channel's name. </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string AppName { get => appName; set => appName = value; }
        [Newtonsoft.Json.JsonIgnore]
        public long ChannelId { get => channelId ?? 0; set => channelId = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string ChannelName { get; set; }

    }
}
