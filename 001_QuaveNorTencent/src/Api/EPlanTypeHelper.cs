/*
 * Resolves a plan type string, given either as its name or as a digit code, to an EPlanType
 * member, and GetEnumString passes back that member's GetAttachBinderData result as a string.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EPlanTypeHelper : IConvertEnumHelper
    {
        /// <summary>
        /// Each member has two keys, its name and a digit, so "1" and
        /// "CAMPAIGN_TYPE_WECHAT_OFFICIAL_ACCOUNTS" give the same member, while " 1" or "01" match
        /// nothing.
        /// </summary>
        private static readonly Dictionary<string, EPlanType> _dict = new Dictionary<string, EPlanType>
        {
            { "CAMPAIGN_TYPE_NORMAL", EPlanType.CAMPAIGN_TYPE_NORMAL },
            { "0", EPlanType.CAMPAIGN_TYPE_NORMAL },
            { "CAMPAIGN_TYPE_WECHAT_OFFICIAL_ACCOUNTS", EPlanType.CAMPAIGN_TYPE_WECHAT_OFFICIAL_ACCOUNTS },
            { "1", EPlanType.CAMPAIGN_TYPE_WECHAT_OFFICIAL_ACCOUNTS },
            { "CAMPAIGN_TYPE_WECHAT_MOMENTS", EPlanType.CAMPAIGN_TYPE_WECHAT_MOMENTS },
            { "2", EPlanType.CAMPAIGN_TYPE_WECHAT_MOMENTS },
        };

        public static EPlanType GetEnum(string aValue)
        {
            var _item = EPlanType.CAMPAIGN_TYPE_NORMAL;
            if (!string.IsNullOrEmpty(aValue))
                _dict.TryGetValue(aValue, out _item);
            return _item;
        }

        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }
    }
}
