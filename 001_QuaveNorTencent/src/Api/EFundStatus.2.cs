using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;

/// <summary>
/// No values are given, so NORMAL is 0, NOT_ENOUGH is 1 and FROZEN is 2. Reordering the members
/// changes these numbers.
/// </summary>
public enum EFundStatus
{
    /// <summary>
    /// 账户正常
    /// </summary>
    FUND_STATUS_NORMAL,

    /// <summary>
    /// 账户余额不足
    /// </summary>
    FUND_STATUS_NOT_ENOUGH,

    /// <summary>
    /// 账户被冻结
    /// </summary>
    FUND_STATUS_FROZEN
}

public class EFundStatusHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EFundStatus> EFundStatusDictionary = new()
        {
            { "FUND_STATUS_FROZEN", EFundStatus.FUND_STATUS_FROZEN },
            { "FUND_STATUS_NORMAL", EFundStatus.FUND_STATUS_NORMAL },
            { "FUND_STATUS_NOT_ENOUGH", EFundStatus.FUND_STATUS_NOT_ENOUGH },
        };

    /// <summary>
    /// Null, empty or unrecognised codes all give FUND_STATUS_NORMAL. The miss case works because
    /// NORMAL is the 0 value that TryGetValue writes.
    /// </summary>
    public static EFundStatus GetEnum(string aValue)
    {
        var result = EFundStatus.FUND_STATUS_NORMAL;
        if (!string.IsNullOrEmpty(aValue)) EFundStatusDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
