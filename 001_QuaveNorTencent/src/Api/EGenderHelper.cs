/*
 * Parses FEMALE or MALE into EGender, returning FEMALE for null or empty input, and converts the
 * value to its attached string.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;

public class EGenderHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EGender> EGenderDictionary = new()
        {
            { "FEMALE", EGender.FEMALE },
            { "MALE", EGender.MALE }
        };

    public static EGender GetEnum(string aValue)
    {
        var result = EGender.FEMALE;
        // Other strings, including "male", end as default(EGender) after TryGetValue.
        if (!string.IsNullOrEmpty(aValue)) EGenderDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
