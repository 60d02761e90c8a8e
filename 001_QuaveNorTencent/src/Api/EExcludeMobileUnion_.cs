/*
 * Converts bound strings to EExcludeMobileUnion members through a five-entry table, falling back
 * to MOBILE_UNION_IN_WECHAT for null or empty input, and converts strings back through GetEnum in
 * GetEnumString.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    public class EExcludeMobileUnion_ : IConvertEnumHelper
    {
        /// <summary>
        /// Keys are the members' GetAttachBinderData results; a member added to the enum without an
        /// entry here has a string that GetEnum does not recognise.
        /// </summary>
        static readonly Dictionary<string, EExcludeMobileUnion> enumData = new Dictionary<string, EExcludeMobileUnion>
        {
            {EExcludeMobileUnion.MOBILE_UNION_IN_WECHAT.GetAttachBinderData()      , EExcludeMobileUnion.MOBILE_UNION_IN_WECHAT},
            {EExcludeMobileUnion.MOBILE_UNION_REWARDED_MEDIA.GetAttachBinderData(), EExcludeMobileUnion.MOBILE_UNION_REWARDED_MEDIA},
            {EExcludeMobileUnion.MOBILE_UNION_READ_ADVERTISER_EXCLUDE.GetAttachBinderData(), 	EExcludeMobileUnion.MOBILE_UNION_READ_ADVERTISER_EXCLUDE},
            {EExcludeMobileUnion.MOBILE_UNION_LIGHT_GAME_ADVERTISER_EXCLUDE.GetAttachBinderData(), EExcludeMobileUnion.MOBILE_UNION_LIGHT_GAME_ADVERTISER_EXCLUDE},
            {EExcludeMobileUnion.MOBILE_UNION_GAME_ADVERTISER_EXCLUDE.GetAttachBinderData(),EExcludeMobileUnion.MOBILE_UNION_GAME_ADVERTISER_EXCLUDE} 
        };

        public static EExcludeMobileUnion GetEnum(string aValue)
        {
            EExcludeMobileUnion tenum = EExcludeMobileUnion.MOBILE_UNION_IN_WECHAT;
            if (!string.IsNullOrEmpty(aValue))
            {
                // On a miss, TryGetValue writes default(EExcludeMobileUnion) to tenum, so the
                // IN_WECHAT preset survives only for null or empty input.
                enumData.TryGetValue(aValue, out tenum);
            }

            return tenum;
        }

        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }

    }
}
