using System.Collections.Generic;
using FeatureType = QuaveNor.BelnoDex.Account.GetFeatureMap.FeatureType;

namespace Prilarix.HuiChuan.Common
{
    public static partial class DefaultValueConfig
    {
        // The feature IDs 033 FastAdd's publish asks GetFeatureMap about: those its FeatureFilter reads (the scheme URL,
        // the idea label and industry) and the app-download association style's.
        public static readonly List<long> mPermissionTypes = new List<long> { 38086, 50086, 50087, (long)FeatureType.EMappingType.DOWNLOAD_APP_ASSOCIATION_AD };
    }
}
