/*
 * Converts a quantity mode string to EProductItemsQuantityMode by dictionary lookup, and
 * GetEnumString returns the GetAttachBinderData string of that member.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EProductItemsQuantityModeHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, EProductItemsQuantityMode> _dict = new Dictionary<string, EProductItemsQuantityMode>
        {
            { "PRODUCT_ITEMS_SINGLE", EProductItemsQuantityMode.PRODUCT_ITEMS_SINGLE },
            { "PRODUCT_ITEMS_MULTIPLE", EProductItemsQuantityMode.PRODUCT_ITEMS_MULTIPLE },
        };

        public static EProductItemsQuantityMode GetEnum(string aValue)
        {
            // For example, null or "" gives PRODUCT_ITEMS_SINGLE, "PRODUCT_ITEMS_MULTIPLE" gives
            // that member, and "MULTIPLE" gives default(EProductItemsQuantityMode), written by
            // TryGetValue.
            var _item = EProductItemsQuantityMode.PRODUCT_ITEMS_SINGLE;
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
