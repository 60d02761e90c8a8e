using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Model
{
    /// <summary>
    /// Read-side keyword bundle. It holds a nullable wtpId, the keyword array and a double estimate
    /// of effect. Unlike MEditorWtp, it has no position field.
    /// </summary>
    public class MWtp
    {
        /// <summary>
        /// 端:1-pc,4-wise
        /// </summary>
        public int platId { get; set; }
        /// <summary>
        /// 账户编号
        /// </summary>
        public long accountId { get; set; }
        /// <summary>
        /// 技能Id, 添加为空
        /// </summary>
        public long? wtpId { get; set; }
        /// <summary>
        /// 技能名称
        /// </summary>
        public string wtpName { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string[] keywords { get; set; }
        /// <summary>
        /// 效果估算
        /// </summary>
        public double estimate { get; set; }
    }
}
