using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;

/// <summary>
/// Values are fixed numbers, not sequential, and declaration order does not follow them. For
/// example, BEST_EXPRESS is 12 but is listed before YUNDA_EXPRESS at 10. Keep each number when
/// adding members.
/// </summary>
public enum EExpressCompany
{
    UNKNOWN = 0,
    SF_EXPRESS = 3,
    STO = 5,
    YTO = 6,
    ZTO = 8,
    BEST_EXPRESS = 12,
    YUNDA_EXPRESS = 10,
    TTK_EXPRESS = 11,
    EMS = 15,
    CHINA_POST_EXPRESS = 16,
    JUST_IN_TIME = 23,
    JD_EXPRESS = 9998,
    DEPPON_EXPRESS = 14

}
public class EExpressCompanyHelper : IConvertEnumHelper
{
    private static readonly Dictionary<string, EExpressCompany> EExpressCompanyDictionary = new()
        {
            { "UNKNOWN", EExpressCompany.UNKNOWN },
            { "SF_EXPRESS", EExpressCompany.SF_EXPRESS },
            { "STO", EExpressCompany.STO },
            { "YTO", EExpressCompany.YTO },
            { "ZTO", EExpressCompany.ZTO },
            { "BEST_EXPRESS", EExpressCompany.BEST_EXPRESS },
            { "YUNDA_EXPRESS", EExpressCompany.YUNDA_EXPRESS },
            { "TTK_EXPRESS", EExpressCompany.TTK_EXPRESS },
            { "EMS", EExpressCompany.EMS },
            { "CHINA_POST_EXPRESS", EExpressCompany.CHINA_POST_EXPRESS },
            { "JUST_IN_TIME", EExpressCompany.JUST_IN_TIME },
            { "JD_EXPRESS", EExpressCompany.JD_EXPRESS },
            { "DEPPON_EXPRESS", EExpressCompany.DEPPON_EXPRESS }
        };

    /// <summary>
    /// Null, empty or unrecognised codes all give UNKNOWN. It is both the starting value and the 0
    /// that TryGetValue writes on a miss. The literal code "UNKNOWN" gives the same result.
    /// </summary>
    public static EExpressCompany GetEnum(string aValue)
    {
        var result = EExpressCompany.UNKNOWN;
        if (!string.IsNullOrEmpty(aValue)) EExpressCompanyDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
