/*
 * Turns the four location type strings into ELocationType and its attached string, with
 * RECENTLY_IN for null or empty input.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;

public class ELocationTypeHelper: IConvertEnumHelper
{       
    private static readonly Dictionary<string, ELocationType> ElocationTypeDictionary = new()
        {
            { "RECENTLY_IN", ELocationType.RECENTLY_IN },
            { "VISITED_IN", ELocationType.VISITED_IN },
            { "LIVE_IN", ELocationType.LIVE_IN },
            { "TRAVEL_IN", ELocationType.TRAVEL_IN }
        };

    public static ELocationType GetEnum(string aValue)
    {
        var result = ELocationType.RECENTLY_IN;
        // The match is case-sensitive; a missing key such as "LIVE" makes TryGetValue assign
        // default(ELocationType) to result.
        if (!string.IsNullOrEmpty(aValue)) ElocationTypeDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
