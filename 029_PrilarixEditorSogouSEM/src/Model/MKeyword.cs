/*
 * Holds one keyword's settings (its text and word list, bid price and price type, match type, PC,
 * mobile and mini-program URLs, price guides, pause state, and the owning account, plan and group
 * ids) and makes a separate duplicate of them through Copy. No property is checked here; callers
 * assign each one directly.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor.SEM;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 表示关键词：关键词、词组/短语、精确
    /// </summary>
    public class MKeyword
    {
        /// <summary>
        /// Words is the only list property, so Copy gives the duplicate its own list holding the
        /// same strings, and adding or removing words on one keyword leaves the other's list
        /// unchanged.
        /// </summary>
        public List<string> Words { get; set; }
        public string Keyword { get; set; }
        public double Price { get; set; }
        public EPriceType PriceType { get; set; }
        public string VisitUrl { get; set; }
        public int? MatchType { get; set; }
        public double? LeftPriceGuide { get; set; }
        public double? MPriceGuide { get; set; }
        public EPause Pause { get; set; }
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public string MiniProgramUrl { get; set; }
        public long AccId { get; set; }
        public string LocalStatus { get; set; }
        public string MobileVisitUrl { get; set; }
        public int Tag { get; set; }

        public MKeyword Copy()
        {
            // Copy assigns every property except LocalStatus, which the new instance leaves null.
            // Words must be non-null here, because Select on a null source throws
            // ArgumentNullException.
            return new MKeyword
                {
                    Keyword=this.Keyword,
                    Price=this.Price,
                    MatchType=this.MatchType,
                    Pause=this.Pause,
                    PlanId=this.PlanId,
                    GroupId=this.GroupId,
                    VisitUrl=this.VisitUrl,
                    MobileVisitUrl=this.MobileVisitUrl,
                    MiniProgramUrl=this.MiniProgramUrl,
                    AccId=this.AccId,
                    LeftPriceGuide=this.LeftPriceGuide,
                    MPriceGuide=this.MPriceGuide,
                    Tag=this.Tag,
                    PriceType=this.PriceType,
                    Words=this.Words.Select(e=>e).ToList(),
                };
        }
    }
}
