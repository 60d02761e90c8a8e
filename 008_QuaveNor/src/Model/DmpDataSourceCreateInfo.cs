namespace QuaveNor.Model
{
    /// <summary>
    /// 新建数据源出参
    /// </summary>
    public class DmpDataSourceCreateInfo
    {
        /// <summary>
        /// 数据源Id
        /// </summary>
        public string DataSourceId { get; set; }
    }
}
