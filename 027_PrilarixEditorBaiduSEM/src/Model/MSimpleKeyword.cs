namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// 精简的关键词信息
    /// </summary>
    public class MSimpleKeyword
    {
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long keywordId { get; set; }
        public string LocalStatus { get; set; }
        /// <summary>
        /// This is a long, while MKeyword.Tag is an int, so a value taken from here may not fit
        /// when moved back.
        /// </summary>
        public long Tag { get; set; }
    }
}
