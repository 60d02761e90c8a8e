/*
 * Looks up EEmobileUnionIndustry members by their bound strings through a table of eight members,
 * and maps a string back to a bound string in GetEnumString by running it through that lookup.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 移动联盟行业是广告主所属行业名称
    /// </summary>
    public class EEmobileUnionIndustry_ : IConvertEnumHelper
    {
        /// <summary>
        /// The initializer runs once, when the type is first used; if GetAttachBinderData gave two
        /// members the same string, Add would throw and the type could not be initialized.
        /// </summary>
        static readonly Dictionary<string, EEmobileUnionIndustry> enumData = new Dictionary<string, EEmobileUnionIndustry>
        {
            {EEmobileUnionIndustry.MOBILE_UNION_EC_ADVERTISER.GetAttachBinderData()           ,EEmobileUnionIndustry.MOBILE_UNION_EC_ADVERTISER },
            {EEmobileUnionIndustry.MOBILE_UNION_EDUCATION_ADVERTISER.GetAttachBinderData()    ,EEmobileUnionIndustry.MOBILE_UNION_EDUCATION_ADVERTISER  },
            {EEmobileUnionIndustry.MOBILE_UNION_FINANCE_ADVERTISER.GetAttachBinderData()      ,EEmobileUnionIndustry.MOBILE_UNION_FINANCE_ADVERTISER  },
            {EEmobileUnionIndustry.MOBILE_UNION_GAME_ADVERTISER.GetAttachBinderData()         , EEmobileUnionIndustry.MOBILE_UNION_GAME_ADVERTISER },
            {EEmobileUnionIndustry.MOBILE_UNION_LIGHT_GAME_ADVERTISER.GetAttachBinderData()   ,EEmobileUnionIndustry.MOBILE_UNION_LIGHT_GAME_ADVERTISER },
            {EEmobileUnionIndustry.MOBILE_UNION_LONGTAIL_ADVERTISER.GetAttachBinderData()     , EEmobileUnionIndustry.MOBILE_UNION_LONGTAIL_ADVERTISER },
            {EEmobileUnionIndustry.MOBILE_UNION_READ_ADVERTISER.GetAttachBinderData()         ,EEmobileUnionIndustry.MOBILE_UNION_READ_ADVERTISER },
            {EEmobileUnionIndustry.MOBILE_UNION_TOURISM_ADVERTISER.GetAttachBinderData()      ,EEmobileUnionIndustry.MOBILE_UNION_TOURISM_ADVERTISER }
        };

        public static EEmobileUnionIndustry GetEnum(string aValue)
        {
            // The preset is MOBILE_UNION_GAME_ADVERTISER, not the first table entry, so null or
            // empty input is read as a game advertiser.
            EEmobileUnionIndustry tenum = EEmobileUnionIndustry.MOBILE_UNION_GAME_ADVERTISER;
            if (!string.IsNullOrEmpty(aValue))
            {
                // For non-empty text absent from the table, TryGetValue sets tenum to
                // default(EEmobileUnionIndustry), discarding the game-advertiser preset.
                enumData.TryGetValue(aValue, out tenum);
            }

            return tenum;
        }

        /// <summary>
        /// Returns the bound string of whatever GetEnum picked, so unmatched input is replaced
        /// rather than echoed back.
        /// </summary>
        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }

    }
}
