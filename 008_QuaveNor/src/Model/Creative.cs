namespace QuaveNor.Model
{
    /// <summary>
    /// 创意图片
    /// </summary>
    public class CreativeImage
    {
        /// <summary>
        /// 图片
        /// </summary>
        public string Image { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 企业信息
        /// </summary>
        public Corporate Corporate { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 图片描述
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// 推广标识
        /// </summary>
        public string LeftBottomTxt { get; set; }
    }
    /// <summary>
    /// 企业信息
    /// </summary>
    public class Corporate
    {

        /// <summary>
        /// 企业名称
        /// </summary>
        public string CorporateName { get; set; }

        /// <summary>
        /// 企业形象图
        /// </summary>
        public string CorporateImg { get; set; }
    }

}
