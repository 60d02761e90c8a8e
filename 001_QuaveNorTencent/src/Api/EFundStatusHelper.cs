/*
 * Maps the three fund status strings to EFundStatus and its attached string, treating null or
 * empty input as FUND_STATUS_NORMAL.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EFundStatusHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EFundStatus> EFundStatusDictionary = new()
        {
            { "FUND_STATUS_FROZEN", EFundStatus.FUND_STATUS_FROZEN },
            { "FUND_STATUS_NORMAL", EFundStatus.FUND_STATUS_NORMAL },
            { "FUND_STATUS_NOT_ENOUGH", EFundStatus.FUND_STATUS_NOT_ENOUGH },
        };

    public static EFundStatus GetEnum(string aValue)
    {
        var result = EFundStatus.FUND_STATUS_NORMAL;
        // An unmatched value, for example "FUND_STATUS_UNKNOWN", leaves result at
        // default(EFundStatus) rather than FUND_STATUS_NORMAL.
        if (!string.IsNullOrEmpty(aValue)) EFundStatusDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
