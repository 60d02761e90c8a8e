using static QuaveNor.Toutiao.Api.ToolsService;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 获取商品列表参数
    /// </summary>
    public class DpaDetailList
    {
        /// <summary>
        /// 头条账户编号
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public long PlatformId { get; set; }

        /// <summary>
        /// 过滤条件
        /// </summary>
        public Filtering Filtering { get; set; }

        /// <summary>
        /// 第几页 最小: 1
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页条数 最大上限:1000 最小: 1
        /// </summary>
        public int? PageSize { get; set; }
    }

    /// <summary>
    /// 获取商品列表的实体
    /// </summary>
    public class DpaDetail
    {
        /// <summary>
        /// 是否来自视频 1-是；0-否
        /// </summary>
        public int HasVideo { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 商品Id
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// 第三方类目 ID
        /// </summary>
        public long ThirdCategoryId { get; set; }
    }
}
