/*
 * Converts nullable group report rows into reportGroupInfo, with each row carrying both its
 * campaign and its group identity. reportGroupResponseMiddle maps its groupList row by row,
 * keeping the order. Its ToActual is the entry point that drives the conversion of each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        public class reportGroupInfoMiddle
        {
            /// <summary>
            /// groupId and campaignId both fall back to 0, so a row with neither set cannot be told
            /// apart from one whose ids really are 0. groupName and campaignName are copied as they
            /// are, null included.
            /// </summary>
            public reportGroupInfo ToActual()
            {
                return new reportGroupInfo()
                {
                    date = date ?? new DateTime(),
                    campaignId = campaignId ?? 0,
                    campaignName = campaignName,
                    groupId = groupId ?? 0,
                    groupName = groupName,
                    clicks = clicks ?? 0,
                    views = views ?? 0,
                    totalCost = totalCost ?? 0
                };
            }
            public DateTime? date { get; set; }
            public long? campaignId { get; set; }
            public string campaignName { get; set; }
            public long? groupId { get; set; }
            public string groupName { get; set; }
            public int? clicks { get; set; }
            public int? views { get; set; }
            public double? totalCost { get; set; }
        }

        public class reportGroupResponseMiddle
        {
            public reportGroupResponse ToActual()
            {
                // A null groupList is passed through as null, so callers of the result must check
                // it before iterating.
                return new reportGroupResponse()
                {
                    groupList = groupList == null ? null : groupList.Select((o) => { return o.ToActual(); }).ToList()
                };
            }
            public List<reportGroupInfoMiddle> groupList { get; set; }
        }
    }
}
