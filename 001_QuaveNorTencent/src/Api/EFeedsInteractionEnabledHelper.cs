/*
 * Parses the feed-interaction on/off strings into EFeedsInteractionEnabled and then returns the
 * attached string of the parsed value.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EFeedsInteractionEnabledHelper: IConvertEnumHelper
{       
    private static readonly Dictionary<string, EFeedsInteractionEnabled> EFeedsInteractionEnabledDictionary = new()
        {
            { "INTERACTION_DISABLED", EFeedsInteractionEnabled.INTERACTION_DISABLED },
            { "INTERACTION_ENABLED", EFeedsInteractionEnabled.INTERACTION_ENABLED }
        };

    public static EFeedsInteractionEnabled GetEnum(string aValue)
    {
        var result = EFeedsInteractionEnabled.INTERACTION_DISABLED;
        // INTERACTION_DISABLED holds only for null or empty input; for an unknown key TryGetValue
        // assigns default(EFeedsInteractionEnabled).
        if (!string.IsNullOrEmpty(aValue)) EFeedsInteractionEnabledDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
