/*
 * Converts nullable campaign report rows into the non-nullable reportCampaignInfo form, and turns
 * a response's row list into reportCampaignResponse by calling each row's ToActual in list order.
 * Null numbers become 0 and a null date becomes new DateTime(); campaignName passes through
 * unchanged, so it can stay null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        public class reportCampaignInfoMiddle
        {
            /// <summary>
            /// A row with only campaignName set yields date DateTime.MinValue (0001-01-01 00:00),
            /// campaignId 0, clicks 0, views 0 and totalCost 0.
            /// </summary>
            public reportCampaignInfo ToActual()
            {
                return new reportCampaignInfo()
                {
                    date = date ?? new DateTime(),
                    campaignId = campaignId ?? 0,
                    campaignName = campaignName,
                    clicks = clicks ?? 0,
                    views = views ?? 0,
                    totalCost = totalCost ?? 0
                };
            }
            public DateTime? date { get; set; }
            public long? campaignId { get; set; }
            public string campaignName { get; set; }
            public int? clicks { get; set; }
            public int? views { get; set; }
            public double? totalCost { get; set; }
        }

        public class reportCampaignResponseMiddle
        {
            /// <summary>
            /// A null campaignList stays null rather than becoming empty, while an empty list gives
            /// an empty list.
            /// </summary>
            public reportCampaignResponse ToActual()
            {
                return new reportCampaignResponse()
                {
                    campaignList = campaignList == null ? null : campaignList.Select((o)=> { return o.ToActual(); }).ToList()
                };
            }
            public List<reportCampaignInfoMiddle> campaignList { get; set; }
        }
    }
}
