using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;

/// <summary>
/// FEMALE is 0, so it is the default value of this type.
/// </summary>
public enum EGender
{
    FEMALE = 0,
    MALE = 1
}
public class EGenderHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EGender> EGenderDictionary = new()
        {
            { "FEMALE", EGender.FEMALE },
            { "MALE", EGender.MALE }
        };

    /// <summary>
    /// Null, empty or unrecognised codes all give FEMALE, because a TryGetValue miss writes 0.
    /// </summary>
    public static EGender GetEnum(string aValue)
    {
        var result = EGender.FEMALE;
        if (!string.IsNullOrEmpty(aValue)) EGenderDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
