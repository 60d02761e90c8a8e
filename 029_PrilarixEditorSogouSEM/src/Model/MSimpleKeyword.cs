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
        public short LocalStatus { get; set; }
        public long Tag { get; set; }
        /// <summary> The members 029 BKeyword.Dedupe's de-duplication fills and reads: the trimmed keyword text, its hash and repeat mark. </summary>
        public string StandarPhrash { get; set; }
        public long Repeat { get; set; }
        public short RepeatTag { get; set; }
    }
}
