using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// struct adcreativeInfo
    /// </summary>
    public class abc
    {
        /// <summary>
        /// 图片ID
        /// </summary>
        public string image { get; set; }

        /// <summary>
        /// 标题，最多20字[成长、日服动态程序化创意标题限制为14字]（广告主点击的落地页标题）
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 广告描述，最多60字[常规动态程序化创意描述限制为25字，成长、日服动态程序化创意描述限制为12字]（移动广告推荐位底部），使用描述中附带有利益点或者具有转换性的词汇来提高点击转化率
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 视频ID
        /// </summary>
        public long video { get; set; }

        /// <summary>
        /// 企业相关的信息。如果值为空，则会获取管理账号的信息
        /// </summary>
        public AdcreativesService.corporate corporate { get; set; }

        /// <summary>
        /// 微视使用，短视频配置。
        /// </summary>
        public AdcreativesService.shortVideoStruct short_video_struct { get; set; }

        /// <summary>
        /// 图片标题，视频创意非必填。該参数目前不生效，为向后兼容保留
        /// </summary>
        public string caption { get; set; }
    }
    
    /// <summary>
    /// 按照某个字段的某种排序类型进行排序
    /// </summary>
    public class OrderByType
    {
        /// <summary>
        /// 排序字段
        /// </summary>
        public string sort_field { get; set; }

        /// <summary>
        /// 排序方式, ASCENDING：正序, DESCENDING：倒序
        /// </summary>
        public string sort_type { get; set; }
    }

    /// <summary>
    /// 分页信息
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 页码
        /// </summary>
        public int page { get; set; }

        /// <summary>
        /// 单页大小
        /// </summary>
        public int page_size { get; set; }

        /// <summary>
        /// 符合条件的总视频数
        /// </summary>
        public int total_number { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int total_page { get; set; }
    }
}
