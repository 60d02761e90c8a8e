namespace QuaveNor.Model
{
    /// <summary>
    /// 应用搜索请求类
    /// </summary>
    public class ToolsAppSearch
    {
        /// <summary>
        /// 数据搜索归属的账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 搜索方式，取值：APP_NAME（应用名称）、APP_ID（应用ID）
        /// </summary>
        public string SearchBy { get; set; }
        /// <summary>
        /// 应用名称，支持模糊搜索
        /// </summary>
        public string AppName { get; set; }
        /// <summary>
        /// 应用ID
        /// </summary>
        public long? AppId { get; set; }
    }
    /// <summary>
    /// 应用搜索返回类
    /// </summary>
    public class ToolsAppSearchRsp
    {
        /// <summary>
        /// 应用ID
        /// </summary>
        public long AppId { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName { get; set; }
    }
}
