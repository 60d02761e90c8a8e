/*
 * Turns upper-case climate strings into EClimate values and, through GetEnumString, into the
 * string attached to that value.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EClimateHelper : IConvertEnumHelper
{       
    private static readonly Dictionary<string, EClimate> EClimateDictionary = new()
        {
            { "SHINE", EClimate.SHINE },
            { "CLOUDY", EClimate.CLOUDY },
            { "RAINY", EClimate.RAINY },
            { "FOGGY", EClimate.FOGGY },
            { "SNOWY", EClimate.SNOWY },
            { "SANDY", EClimate.SANDY }
        };

    public static EClimate GetEnum(string aValue)
    {
        var result = EClimate.SHINE;
        // Lookup is case-sensitive; null or empty input keeps SHINE, but any unlisted key makes
        // TryGetValue reset result to default(EClimate).
        if (!string.IsNullOrEmpty(aValue)) EClimateDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
