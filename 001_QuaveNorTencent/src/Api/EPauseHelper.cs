/*
 * Maps an ad status string to an EPause member by exact, case-sensitive lookup, and exposes the
 * result through IConvertEnumHelper as the value GetAttachBinderData yields for that member.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EPauseHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, EPause> _dict = new Dictionary<string, EPause>
        {
            { "AD_STATUS_NORMAL", EPause.AD_STATUS_NORMAL },
            { "AD_STATUS_SUSPEND", EPause.AD_STATUS_SUSPEND },
        };

        public static EPause GetEnum(string aValue)
        {
            // This value is kept only for null or empty input; a non-empty unknown key makes
            // TryGetValue reset _item to default(EPause).
            var _item = EPause.AD_STATUS_NORMAL;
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
