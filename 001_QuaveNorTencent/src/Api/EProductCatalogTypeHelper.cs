/*
 * Maps a catalog type string to EProductCatalogType through a one-entry table, and GetEnumString
 * returns that member's GetAttachBinderData string.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EProductCatalogTypeHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, EProductCatalogType> _dict = new Dictionary<string, EProductCatalogType>
        {
            { "PRODUCT_CATALOG_TYPE_STANDARD", EProductCatalogType.PRODUCT_CATALOG_TYPE_STANDARD },
        };

        public static EProductCatalogType GetEnum(string aValue)
        {
            // Null or empty input keeps PRODUCT_CATALOG_TYPE_STANDARD; any non-empty string other
            // than the single key ends with default(EProductCatalogType) from TryGetValue.
            var _item = EProductCatalogType.PRODUCT_CATALOG_TYPE_STANDARD;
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
