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

        /// <summary> The keyword's repeat text, the figure its duplicates are ranked by, and its repeat tag (BKeyword's de-duplication). </summary>
        public string Repeat { get; set; }
        public double Display { get; set; }
        public string KeyValue { get; set; }

        public MSimpleKeyword() { }

        public MSimpleKeyword(long aKeywordId, string aRepeat, long aPlanId, long aGroupId, double aDisplay, long aTag, int aLocalStatus, string aKeyValue)
        {
            keywordId = aKeywordId;
            Repeat = aRepeat;
            PlanId = aPlanId;
            GroupId = aGroupId;
            Display = aDisplay;
            Tag = aTag;
            LocalStatus = aLocalStatus.ToString();
            KeyValue = aKeyValue;
        }
    }
}
