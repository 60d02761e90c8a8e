/*
 * Maps a site set string to a nullable ESiteSet, so an absent or unknown value shows up as null
 * rather than as a fixed member, and GetEnumString hands that nullable result to
 * GetAttachBinderData.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class ESiteSetHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, ESiteSet> _dict = new Dictionary<string, ESiteSet>
        {
            { "SITE_SET_WECHAT", ESiteSet.SITE_SET_WECHAT },
            { "SITE_SET_MOBILE_INNER", ESiteSet.SITE_SET_MOBILE_INNER },
            { "SITE_SET_TENCENT_NEWS", ESiteSet.SITE_SET_TENCENT_NEWS },
            { "SITE_SET_TENCENT_VIDEO", ESiteSet.SITE_SET_TENCENT_VIDEO },
        };

        public static ESiteSet? GetEnum(string aValue)
        {
            ESiteSet _item;
            // The nested ifs return the member only when the key exists; null, empty and unmatched
            // strings all fall through to null.
            if (!string.IsNullOrEmpty(aValue))
                if (_dict.TryGetValue(aValue, out _item))
                    return _item;
            return null;
        }

        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }
    }
}
