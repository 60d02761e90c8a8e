/*
 * Maps a user ID type string to EUserIdType by case-sensitive lookup, and GetEnumString returns
 * the member's GetAttachBinderData string.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EUserIdTypeHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, EUserIdType> _dict = new Dictionary<string, EUserIdType>
        {
            { "USER_ID_TYPE_QQ", EUserIdType.USER_ID_TYPE_QQ },
            { "USER_ID_TYPE_WECHAT_ID", EUserIdType.USER_ID_TYPE_WECHAT_ID },
        };

        public static EUserIdType GetEnum(string aValue)
        {
            // Null or empty input returns USER_ID_TYPE_QQ; a non-empty unknown key returns
            // default(EUserIdType), which TryGetValue writes over this starting value.
            var _item = EUserIdType.USER_ID_TYPE_QQ;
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
