/*
 * Parses HIGH or LOW into EConsumptionStatus and hands the result to GetAttachBinderData for the
 * interface's string form.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EConsumptionStatusHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EConsumptionStatus> EConsumptionStatusDictionary = new()
        {
            { "HIGH", EConsumptionStatus.HIGH },
            { "LOW", EConsumptionStatus.LOW },
        };

    public static EConsumptionStatus GetEnum(string aValue)
    {
        var result = EConsumptionStatus.HIGH;
        // Null or empty input returns HIGH; an unmatched string leaves result as
        // default(EConsumptionStatus), because TryGetValue assigns its out argument on a miss.
        if (!string.IsNullOrEmpty(aValue)) EConsumptionStatusDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
