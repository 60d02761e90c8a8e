namespace QuaveNor.Model
{
    /// <summary>
    /// 行业列表接口返回的行业对象
    /// </summary>
    public class ToolsAdIndustryGetItem
    {
        /// <summary>
        /// 行业id
        /// </summary>
        public long IndustryId { get; set; }
        /// <summary>
        /// 行业名称
        /// </summary>
        public string IndustryName { get; set; }
        /// <summary>
        /// 等级
        /// </summary>
        public long? Level { get; set; }
        /// <summary>
        /// 第一级行业id
        /// </summary>
        public long? FirstIndustryId { get; set; }
        /// <summary>
        /// 第一级行业名称
        /// </summary>
        public string FirstIndustryName { get; set; }
        /// <summary>
        /// 第二级行业id
        /// </summary>
        public long? SecondIndustryId { get; set; }
        /// <summary>
        /// 第二级行业名称
        /// </summary>
        public string SecondIndustryName { get; set; }
        /// <summary>
        /// 第三级行业id
        /// </summary>
        public long? ThirdIndustryId { get; set; }
        /// <summary>
        /// 第三级行业名称
        /// </summary>
        public string ThirdIndustryName { get; set; }
    }
}
