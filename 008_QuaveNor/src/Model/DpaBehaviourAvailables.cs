namespace QuaveNor.Model
{
    /// <summary>
    /// 行为目标创建上传参数
    /// </summary>
    public class DpaBehaviourAvailables
    {
        /// <summary>
        /// 系统编号
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public long PlatformId { get; set; }
    }
}
