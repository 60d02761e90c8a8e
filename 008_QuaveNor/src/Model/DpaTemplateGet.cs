using static QuaveNor.Toutiao.Api.ToolsService;

namespace QuaveNor.Model
{
    /// <summary>
    /// 获取模板参数
    /// </summary>
    public class DpaTemplateGet
    {
        /// <summary>
        /// 头条账户编号
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int? PageSize { get; set; }
    }
}
