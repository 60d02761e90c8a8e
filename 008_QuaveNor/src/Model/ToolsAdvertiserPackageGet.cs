using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定制化包头条2.0_20200527更新_获取广告主分包列表
    /// </summary>
    public class ToolsAdvertiserPackageGet
    {
        /// <summary>
        /// 广告主账号ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 页数，> 0，如果不填，默认取第一页，首页是1
        /// </summary>
        public int? Page { get; set; }
        /// <summary>
        /// 每页数量，默认为 20，取值范围为[10, 100]
        /// </summary>
        public int? PageSize { get; set; }

    }

}
