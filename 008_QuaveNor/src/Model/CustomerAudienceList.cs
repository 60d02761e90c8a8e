/*
 * Pairs a request for one account's custom audiences, chosen by a select type with optional offset
 * and limit, with a result holding the audience list, an offset and a total count.
 */
using System.Collections.Generic;
using QuaveNor.Toutiao;
using Newtonsoft.Json;

namespace QuaveNor.Model
{
    public class DmpDataCustomAudience
    {
        public long AccountId { get; set; }
        public int SelectType { get; set; }
        public long? Offset { get; set; }
        public int? Limit { get; set; }
    }

    public class DmpDataCustomAudienceInfo
    {
        public List<CustomAudience> CustomAudienceList { get; set; }
        public long? Offset { get; set; }
        public long? TotalNum { get; set; }
    }
}
