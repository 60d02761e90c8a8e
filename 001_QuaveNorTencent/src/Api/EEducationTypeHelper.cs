/*
 * Converts education-level strings into EEducationType and then into the value's attached string
 * through GetEnumString.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EEducationTypeHelper : IConvertEnumHelper
{
    /// <summary>
    /// Keys must stay unique, because the initializer's Add calls throw on duplicates.
    /// </summary>
    private static readonly Dictionary<string, EEducationType> EEducationTypeDictionary = new()
        {
            { "DOCTOR", EEducationType.DOCTOR },
            { "MASTER", EEducationType.MASTER },
            { "BACHELOR", EEducationType.BACHELOR },
            { "SENIOR", EEducationType.SENIOR },
            { "JUNIOR", EEducationType.JUNIOR },
            { "PRIMARY", EEducationType.PRIMARY },
            { "JUNIOR_COLLEGE", EEducationType.JUNIOR_COLLEGE }
        };

    public static EEducationType GetEnum(string aValue)
    {
        // The fallback is BACHELOR rather than the first table entry, but it survives only null or
        // empty input; an unlisted key becomes default(EEducationType).
        var result = EEducationType.BACHELOR;
        if (!string.IsNullOrEmpty(aValue)) EEducationTypeDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
