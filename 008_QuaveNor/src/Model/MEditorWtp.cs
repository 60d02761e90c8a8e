using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Model
{
    /// <summary>
    /// Edit-side keyword bundle. It has no estimate field and adds position. The wtpId stays null
    /// when adding, per its own comment, so only an existing bundle carries one.
    /// </summary>
    public class MEditorWtp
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
        /// 技能位置 （具体值根据上层平台所在端对应）
        /// </summary>
        public int position { get; set; }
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
    }
}
