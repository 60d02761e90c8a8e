namespace Prilarix.Editor.SogouSEM.Model {
    /// <summary>
    /// 表示简单的关键词（状态、关键词ID）
    /// </summary>
    public class MSimpleKeyword {
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        /// <summary>
        /// Here the id has a lower-case name and Tag is a long, whereas MKeyword holds an int Tag.
        /// </summary>
        public long keywordId { get; set; }
        public string LocalStatus { get; set; }
        public long Tag { get; set; }
    }
}
