/*
 * Plain data holder for an ad-group edit: nullable scalars stay null when unset, and nested
 * objects carry audience, OCPC and auto-optimization settings.
 */
using QuaveNor.Feed;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Feed.Baidu.Model
{
    public class GroupBfEdit
    {
        public GroupBfEdit()
        {
        }

        public long? GroupId { get; set; }

        public long? PlanId { get; set; }

        public string GroupName { get; set; }

        public int[] Ftypes { get; set; }

        public int[] Producttypes { get; set; }

        public bool? Pause { get; set; }

        public AudienceType Audience { get; set; }

        public int? Bidtype { get; set; }

        public double? Bid { get; set; }

        public OCPCType Ocpc { get; set; }

        public AutoOptType AutoOpt { get; set; }

        public long? AtpFeedId { get; set; }

        public string OptOcpcUrl { get; set; }

        /// <summary>
        /// Type is the only non-nullable scalar here, so it reads 0 when never set, unlike the
        /// fields above.
        /// </summary>
        public int Type { get; set; }
    }
}
