/*
 * Describes the search-term report layout. It covers the plan, group, keyword and idea a row
 * belongs to, the search term with its match type and the plan status, and separate PC and mobile
 * destination URLs. Each one is a Column behind a get-only property, and TableReport is the base
 * type.
 */
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public class SearchwordReport : TableReport
    {
        private readonly Column planId;
        private readonly Column groupId;
        private readonly Column keywordId;
        private readonly Column keyword;
        private readonly Column ideaId;
        private readonly Column ideaTitle;
        private readonly Column searchword;
        private readonly Column matchType;
        private readonly Column planStatus;
        private readonly Column pcDestinationUrl;
        private readonly Column mobileDestinationUrl;
        public Column PlanId => planId;

        public Column GroupId => groupId;

        public Column KeywordId => keywordId;

        public Column Keyword => keyword;

        public Column IdeaId => ideaId;

        public Column IdeaTitle => ideaTitle;

        public Column Searchword => searchword;

        public Column MatchType => matchType;

        public Column PlanStatus => planStatus;

        public Column PcDestinationUrl => pcDestinationUrl;

        public Column MobileDestinationUrl => mobileDestinationUrl;
    }
}
