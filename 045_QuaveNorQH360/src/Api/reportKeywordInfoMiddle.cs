/*
 * Turns nullable keyword report rows into reportKeywordInfo and a keyword response into
 * reportKeywordResponse, converting row by row in list order through each row's ToActual. Only
 * date, the ids, views, clicks and totalCost get defaults (DateTime.MinValue or 0). The text
 * fields, including avgPosition, mavgPosition, url and mobileUrl, are copied untouched and may
 * remain null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        public class reportKeywordInfoMiddle
        {
            public reportKeywordInfo ToActual()
            {
                // For example, views null, clicks 5 and totalCost 1.5 become views 0, clicks 5 and
                // totalCost 1.5. avgPosition and mavgPosition are strings here, so no numeric
                // parsing or defaulting happens.
                return new reportKeywordInfo()
                {
                    date = date ?? new DateTime(),
                    type = type,
                    campaignId = campaignId ?? 0,
                    campaignName = campaignName,
                    groupId = groupId ?? 0,
                    groupName = groupName,
                    keywordId = keywordId ?? 0,
                    keyword = keyword,
                    views = views ?? 0,
                    clicks = clicks ?? 0,
                    totalCost = totalCost ?? 0,
                    avgPosition = avgPosition,
                    mavgPosition = mavgPosition,
                    url = url,
                    mobileUrl = mobileUrl
                };
            }
            public DateTime? date { get; set; }
            public string type { get; set; }
            public long? campaignId { get; set; }
            public string campaignName { get; set; }
            public long? groupId { get; set; }
            public string groupName { get; set; }
            public long? keywordId { get; set; }
            public string keyword { get; set; }
            public int? views { get; set; }
            public int? clicks { get; set; }
            public double? totalCost { get; set; }
            public string avgPosition { get; set; }
            public string mavgPosition { get; set; }
            public string url { get; set; }
            public string mobileUrl { get; set; }
        }

        public partial class reportKeywordResponseMiddle
        {
            public reportKeywordResponse ToActual()
            {
                // A null keywordList yields a null keywordList; otherwise the result is a new list
                // of the same length and order.
                return new reportKeywordResponse()
                {
                    keywordList = keywordList == null ? null : keywordList.Select((o) => { return o.ToActual(); }).ToList()
                };
            }
            public List<reportKeywordInfoMiddle> keywordList { get; set; }
        }
    }
}
