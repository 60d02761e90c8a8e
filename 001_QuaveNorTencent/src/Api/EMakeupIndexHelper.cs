/*
 * Maps the four makeup index strings to EMakeupIndex and then to the value's attached string,
 * falling back to PREVENT_CRACKING on null or empty input.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EMakeupIndexHelper : IConvertEnumHelper
{       
    private static readonly Dictionary<string, EMakeupIndex> EMakeupIndexDictionary = new()
        {
            { "PREVENT_CRACKING", EMakeupIndex.PREVENT_CRACKING },
            { "MOISTURING", EMakeupIndex.MOISTURING },
            { "OIL_CONTROL", EMakeupIndex.OIL_CONTROL },
            { "UV_PROTECT", EMakeupIndex.UV_PROTECT }
        };

    public static EMakeupIndex GetEnum(string aValue)
    {
        var result = EMakeupIndex.PREVENT_CRACKING;
        // Keys such as "UV" miss, and TryGetValue then overwrites result with
        // default(EMakeupIndex).
        if (!string.IsNullOrEmpty(aValue)) EMakeupIndexDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
