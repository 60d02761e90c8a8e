using QuaveNor.Feed.Lanmenia.Model;
using AliAudience = QuaveNor.Ali.Feed.Audience;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// The conversions Audience calls as SuperTo: Mapper's audience converters under the name its
    /// callers use, one overload per platform model.
    /// </summary>
    internal static class AudienceConverters
    {
        internal static AudienceInfo[] SuperTo(this AliAudience.AudienceVO[] a) => Mapper.AudienceInfos(a);

        internal static UploadFile SuperTo(this AliAudience.UploadFileVO a) => Mapper.UploadFile(a);

        internal static AliAudience.AudienceAddOrUpdateParameter SuperTo(this PackageEdit a) => Mapper.AudienceParameter(a);

        internal static RecommendedCrowdVO[] SuperTo(this AliAudience.RecommendedCrowdVO[] a) => Mapper.RecommendedCrowds(a);

        internal static RecommendedCrowdGroupLevel1VO[] SuperTo(this AliAudience.GetSelectionRecommendedCrowdGroupList.Item[] a) => Mapper.RecommendedCrowdGroups(a);

        internal static DedicatedRecommendedCrowdGroupVO[] SuperTo(this AliAudience.GetDedicatedRecommendedCrowdGroupList.Item[] a) => Mapper.DedicatedRecommendedCrowdGroups(a);
    }
}
