/*
 * Maps fund-type codes prefixed with KA_ to EFundType values and turns them into strings for the
 * IConvertEnumHelper contract. GetEnum looks the code up in a static table. GetEnumString passes
 * that value to the GetAttachBinderData extension and returns its result.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;
using QuaveNor.Tencent;

namespace Privonex.TencentAPI
{
    public class EFundTypeHelper : IConvertEnumHelper
    {
        /// <summary>
        /// Keys are matched exactly and case-sensitively, so "ka_cash" is treated as unknown. Each
        /// code maps to one enum value, and adding a duplicate key would throw when the type is
        /// first used.
        /// </summary>
        private static readonly Dictionary<string, EFundType> stringToEnum = new Dictionary<string, EFundType>
        {
            { "KA_CASH", EFundType.FUND_TYPE_CASH },
            { "KA_GIFT", EFundType.FUND_TYPE_GIFT },
            { "KA_SHARE", EFundType.FUND_TYPE_SHARED },
            { "KA_CHARGE", EFundType.MYAPP_CHARGE },
            { "KA_APP", EFundType.MYAPP_CONSUME },
            { "KA_CREDIT", EFundType.CREDIT },
            { "KA_PRIVILEGE", EFundType.PRIVILEGE },
            { "KA_RED", EFundType.RED },
            { "KA_BLUE", EFundType.BLUE },
            { "KA_WXAPPCASH", EFundType.WIRELESS_CASH },
            { "KA_WXAPPCASH_PRIVILEGE", EFundType.WIRELESS_PRIVILEGE },
            { "KA_PURCHASE", EFundType.PROCUREMENT },
            { "KA_BANK", EFundType.FUND_TYPE_BANK },
            { "KA_SUBSIDY", EFundType.SUBSIDY },
            { "KA_CPA", EFundType.KA_CPA },
            { "KA_UNION_GIFT", EFundType.FUND_TYPE_UNION_GIFT },
            { "KA_NEW_APP_MONEY", EFundType.APPID_OPERATION_VIRTUAL },
            { "KA_CASH_PUBLIC", EFundType.SPONOR_CASH },
            { "KA_SHARE_PUBLIC", EFundType.SPONOR_SHARE },
            { "KA_MP_CASH", EFundType.MP_CASH },
            { "KA_MP_BANK", EFundType.MP_BANK },
            { "KA_MP_GIFT", EFundType.MP_GIFT },
            { "KA_CREDIT_ROLL", EFundType.FUND_TYPE_CREDIT_ROLL },
            { "KA_CPA_SUBSIDY", EFundType.KA_CPA_SUBSIDY },
            { "KA_PRODUCT_SUBSIDY", EFundType.SUBSIDY_PC },
            { "KA_PREAUTH_CASH", EFundType.PREAUTH_CASH },
            { "KA_PREAUTH_SHARED", EFundType.PREAUTH_SHARED },
            { "KA_PREAUTH_GIFT", EFundType.PREAUTH_GIFT },
            { "KA_PREAUTH_VIRTUAL", EFundType.PREAUTH_VIRTUAL },
            { "KA_PREAUTH_CREDIT", EFundType.PREAUTH_CREDIT },
            { "KA_CREDIT_TEMPORARY", EFundType.FUND_TYPE_CREDIT_TEMPORARY }
        };

        /// <summary>
        /// Null or empty input yields FUND_TYPE_CASH. A non-empty unknown code such as "KA_X" does
        /// not, because TryGetValue overwrites eFT with default(EFundType), the enum's zero value.
        /// </summary>
        public static EFundType GetEnum(string aValue)
        {
            var eFT = EFundType.FUND_TYPE_CASH;
            if (!string.IsNullOrEmpty(aValue))
            {
                stringToEnum.TryGetValue(aValue, out eFT);
            }
            return eFT;
        }
        
        /// <summary>
        /// Implements the IConvertEnumHelper method on top of the static lookup. The class keeps no
        /// per-instance state, so one instance can serve any number of calls.
        /// </summary>
        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }
    }
}
