/*
 * Looks up the eight dressing-index strings in a static dictionary to produce EDressingIndex,
 * using FREEZING when the input is null or empty, and exposes the attached string for the
 * interface.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;

public class EDressingIndexHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EDressingIndex> EDressingIndexDictionary = new()
        {
            { "FREEZING", EDressingIndex.FREEZING },
            { "COLD", EDressingIndex.COLD },
            { "CHILLY", EDressingIndex.CHILLY },
            { "COOL", EDressingIndex.COOL },
            { "MILDLY_COOL", EDressingIndex.MILDLY_COOL },
            { "MILD", EDressingIndex.MILD },
            { "WARM", EDressingIndex.WARM },
            { "TORRIDITY", EDressingIndex.TORRIDITY },
        };

    public static EDressingIndex GetEnum(string aValue)
    {
        var result = EDressingIndex.FREEZING;
        // Case matters: "cold" is not found, and TryGetValue then replaces FREEZING with
        // default(EDressingIndex).
        if (!string.IsNullOrEmpty(aValue)) EDressingIndexDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
