// FastAdd.InitiateRequests's calls into FastAdd.CreateIdea's steps under the names .InitiateRequests uses.
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using GetFeatureMap = QuaveNor.BelnoDex.Account.GetFeatureMap;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd
    {
        // FastAdd.InitiateRequests calls FastAdd.CreateIdea's steps under these names.
        private void CheckPlanTypesChange(MFastAdd aItem, List<GetFeatureMap.FeatureType> aFeatures) => FeatureFilter(aItem, aFeatures);
        private string EditProceduralIdeaInfo(long aAccountId, MFastAdd aItem, out ProceduralIdeaEdit aEdit) => CreateConfigJson(aAccountId, aItem, out aEdit);
        private string TranformIdeaInfo(IdeaGridItem aIdea, MFastAdd aItem, int aIndex, long aAccountId, List<KeyValueItem> aWildcards, ref IdeaEdit aEdit)
            => CreateIdea(aIdea, aItem, aIndex, aAccountId, aWildcards, ref aEdit);
    }
}
