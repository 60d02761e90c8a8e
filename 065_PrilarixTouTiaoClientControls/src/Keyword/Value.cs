using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls.Keyword
{
    /// <summary>
    /// What the KeywordAdd popup hands to KeywordControl: the words, their match type and bid, and
    /// the account → plan → group ids chosen in its tree.
    /// </summary>
    public class Value
    {
        public List<string> Words { get; set; }

        public EMatchType eMatchType { get; set; }

        public double Price { get; set; }

        public EKeywordBidType PriceType { get; set; }

        public Dictionary<long, Dictionary<long, List<long>>> IdItems { get; set; }
    }
}
