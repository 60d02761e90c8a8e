/*
 * Turns a product catalog status string into an EProductCatalogStatus member via a static table,
 * and GetEnumString chains that lookup into GetAttachBinderData, so a caller holding only the raw
 * string gets the member's attached string.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EProductCatalogStatusHelper : IConvertEnumHelper
    {
        /// <summary>
        /// Keys are compared ordinally and case-sensitively, so "product_catalog_status_normal"
        /// finds nothing.
        /// </summary>
        private static readonly Dictionary<string, EProductCatalogStatus> _dict = new Dictionary<string, EProductCatalogStatus>
        {
            { "PRODUCT_CATALOG_STATUS_PREPARE", EProductCatalogStatus.PRODUCT_CATALOG_STATUS_PREPARE },
            { "PRODUCT_CATALOG_STATUS_NORMAL", EProductCatalogStatus.PRODUCT_CATALOG_STATUS_NORMAL },
            { "PRODUCT_CATALOG_STATUS_SUSPEND", EProductCatalogStatus.PRODUCT_CATALOG_STATUS_SUSPEND },
            { "PRODUCT_CATALOG_STATUS_DELETED", EProductCatalogStatus.PRODUCT_CATALOG_STATUS_DELETED },
        };

        public static EProductCatalogStatus GetEnum(string aValue)
        {
            // PREPARE comes back for null or empty input; for an unmatched non-empty key,
            // TryGetValue writes default(EProductCatalogStatus) instead.
            var _item = EProductCatalogStatus.PRODUCT_CATALOG_STATUS_PREPARE;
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
