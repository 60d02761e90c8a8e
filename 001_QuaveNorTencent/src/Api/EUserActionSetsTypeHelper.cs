/*
 * Resolves a user action set type string to EUserActionSetsType with a static table shared by all
 * calls, and GetEnumString converts that member to its GetAttachBinderData string, so a raw string
 * is translated in one call.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EUserActionSetsTypeHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, EUserActionSetsType> _dict = new Dictionary<string, EUserActionSetsType>
        {
            { "USER_ACTION_SET_TYPE_WEB", EUserActionSetsType.USER_ACTION_SET_TYPE_WEB },
            { "USER_ACTION_SET_TYPE_IOS", EUserActionSetsType.USER_ACTION_SET_TYPE_IOS },
            { "USER_ACTION_SET_TYPE_ANDROID", EUserActionSetsType.USER_ACTION_SET_TYPE_ANDROID },
        };

        public static EUserActionSetsType GetEnum(string aValue)
        {
            // WEB is the result only for null or empty input; unmatched keys give
            // default(EUserActionSetsType).
            var _item = EUserActionSetsType.USER_ACTION_SET_TYPE_WEB;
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
