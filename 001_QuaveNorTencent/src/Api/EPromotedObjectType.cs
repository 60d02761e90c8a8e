/*
 * Maps promoted-object type strings, such as app, link, article and QQ or Qzone page kinds, to
 * EPromotedObjectType. Unlike a bare TryGetValue call, GetEnum falls back to
 * PROMOTED_OBJECT_TYPE_NONE whenever the input is null, empty or not a key, so every unmatched
 * input lands on one value. GetEnumString is the instance entry point and runs the parsed value
 * through the GetAttachBinderData extension.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EPromotedObjectTypeHelper : IConvertEnumHelper
    {
        /// <summary>
        /// The table has twenty-one exact, case-sensitive keys, one per value.
        /// PROMOTED_OBJECT_TYPE_NONE is itself a key, so the string "PROMOTED_OBJECT_TYPE_NONE" and
        /// an unknown string give the same result.
        /// </summary>
        private static readonly Dictionary<string, EPromotedObjectType> _dict = new Dictionary<string, EPromotedObjectType>
        {
            { "PROMOTED_OBJECT_TYPE_APP_ANDROID", EPromotedObjectType.PROMOTED_OBJECT_TYPE_APP_ANDROID },
            { "PROMOTED_OBJECT_TYPE_APP_ANDROID_MYAPP", EPromotedObjectType.PROMOTED_OBJECT_TYPE_APP_ANDROID_MYAPP },
            { "PROMOTED_OBJECT_TYPE_APP_ANDROID_UNION", EPromotedObjectType.PROMOTED_OBJECT_TYPE_APP_ANDROID_UNION },
            { "PROMOTED_OBJECT_TYPE_APP_IOS", EPromotedObjectType.PROMOTED_OBJECT_TYPE_APP_IOS },
            { "PROMOTED_OBJECT_TYPE_APP_PC", EPromotedObjectType.PROMOTED_OBJECT_TYPE_APP_PC },
            { "PROMOTED_OBJECT_TYPE_ARTICLE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_ARTICLE },
            { "PROMOTED_OBJECT_TYPE_ECOMMERCE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_ECOMMERCE },
            { "PROMOTED_OBJECT_TYPE_EXCHANGE_APP_ANDROID_MYAPP", EPromotedObjectType.PROMOTED_OBJECT_TYPE_EXCHANGE_APP_ANDROID_MYAPP },
            { "PROMOTED_OBJECT_TYPE_LINK", EPromotedObjectType.PROMOTED_OBJECT_TYPE_LINK },
            { "PROMOTED_OBJECT_TYPE_LINK_WECHAT", EPromotedObjectType.PROMOTED_OBJECT_TYPE_LINK_WECHAT },
            { "PROMOTED_OBJECT_TYPE_LOCAL_ADS", EPromotedObjectType.PROMOTED_OBJECT_TYPE_LOCAL_ADS },
            { "PROMOTED_OBJECT_TYPE_LOCAL_ADS_WECHAT", EPromotedObjectType.PROMOTED_OBJECT_TYPE_LOCAL_ADS_WECHAT },
            { "PROMOTED_OBJECT_TYPE_NONE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_NONE },
            { "PROMOTED_OBJECT_TYPE_QQ_BROWSER_MINI_PROGRAM", EPromotedObjectType.PROMOTED_OBJECT_TYPE_QQ_BROWSER_MINI_PROGRAM },
            { "PROMOTED_OBJECT_TYPE_QQ_MESSAGE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_QQ_MESSAGE },
            { "PROMOTED_OBJECT_TYPE_QQ_MP", EPromotedObjectType.PROMOTED_OBJECT_TYPE_QQ_MP },
            { "PROMOTED_OBJECT_TYPE_QZONE_PAGE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_QZONE_PAGE },
            { "PROMOTED_OBJECT_TYPE_QZONE_PAGE_ARTICLE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_QZONE_PAGE_ARTICLE },
            { "PROMOTED_OBJECT_TYPE_QZONE_PAGE_IFRAMED", EPromotedObjectType.PROMOTED_OBJECT_TYPE_QZONE_PAGE_IFRAMED },
            { "PROMOTED_OBJECT_TYPE_QZONE_VIDEO_PAGE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_QZONE_VIDEO_PAGE },
            { "PROMOTED_OBJECT_TYPE_TENCENT_KE", EPromotedObjectType.PROMOTED_OBJECT_TYPE_TENCENT_KE },
        };

        public static EPromotedObjectType GetEnum(string aValue)
        {
            var _item = EPromotedObjectType.PROMOTED_OBJECT_TYPE_NONE;
            // The explicit reassignment matters because a failed TryGetValue sets _item to
            // default(EPromotedObjectType). Without it, "PROMOTED_OBJECT_TYPE_FOO" would return
            // the enum's zero value, which need not be NONE.
            if (!string.IsNullOrEmpty(aValue))
                if (!_dict.TryGetValue(aValue, out _item))
                    _item = EPromotedObjectType.PROMOTED_OBJECT_TYPE_NONE;
            return _item;
        }

        public string GetEnumString(string aEnum)
        {
            // GetEnum returns only a table value or NONE, so the extension always receives one of
            // the listed members.
            return GetEnum(aEnum).GetAttachBinderData();
        }
    }
}
