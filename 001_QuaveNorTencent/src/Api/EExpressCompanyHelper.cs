/*
 * Resolves courier code strings into EExpressCompany, with UNKNOWN as the fallback for null or
 * empty input, and converts the resolved value to its attached string for IConvertEnumHelper
 * callers.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;

public class EExpressCompanyHelper : IConvertEnumHelper
{
    /// <summary>
    /// Thirteen exact-case keys, each named after its enum member; a member with no key here can
    /// never be produced by GetEnum.
    /// </summary>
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

    public static EExpressCompany GetEnum(string aValue)
    {
        var result = EExpressCompany.UNKNOWN;
        // Unlisted codes get default(EExpressCompany) from TryGetValue, not the UNKNOWN set just
        // above.
        if (!string.IsNullOrEmpty(aValue)) EExpressCompanyDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
