/*
 * Parses the deep-link on/off strings into EDeepLinkEnabled, with DEEP_LINK_DISABLED as the
 * fallback for null or empty text.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EDeepLinkEnabledHelper: IConvertEnumHelper
{       
    private static readonly Dictionary<string, EDeepLinkEnabled> EDeepLinkEnabledDictionary = new()
        {
            { "DEEP_LINK_DISABLED", EDeepLinkEnabled.DEEP_LINK_DISABLED },
            { "DEEP_LINK_ENABLED", EDeepLinkEnabled.DEEP_LINK_ENABLED }
        };

    public static EDeepLinkEnabled GetEnum(string aValue)
    {
        var result = EDeepLinkEnabled.DEEP_LINK_DISABLED;
        if (!string.IsNullOrEmpty(aValue)) EDeepLinkEnabledDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        // The static parse runs first, then the GetAttachBinderData extension; for example
        // "DEEP_LINK_ENABLED" resolves to DEEP_LINK_ENABLED before conversion.
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
