// QianChuan SDK audience packages (QuaveNor.Feed.Qianchuan.Dmp and CustomAudience), which no part holds:
// written from their callers, the data layer (023 DataManager hooks the events, 023 DataMethods stores
// the packages in its MaterialCustomAudience table), with only the members they use. Listing and
// adding packages are calls to the ad platform's web API, which is not rebuilt here, so nothing raises
// the events yet.
using System;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Dmp
    {
        public static event Func<Auth, CustomAudience[], int> CustomAudienceInfo_AddArrayEvent;

        public static event Func<Auth, CustomAudience[], int> ListCustomAudienceEvent;
    }

    /// <summary>
    /// An audience package (retargeting tag).
    /// </summary>
    public class CustomAudience
    {
        public long? RetargetingTagsId { get; set; }
        public string Name { get; set; }
        public int? Source { get; set; }
        public int? Status { get; set; }
        public string RetargetingTagsOp { get; set; }
        public long? CoverNum { get; set; }
        public string RetargetingTagsTip { get; set; }
        public int? IsCommon { get; set; }
    }
}
