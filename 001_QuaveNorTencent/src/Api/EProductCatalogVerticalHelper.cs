/*
 * Resolves an industry vertical string to an EProductCatalogVertical member using an eleven-entry
 * static name table, and GetEnumString feeds the resolved member into GetAttachBinderData.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class EProductCatalogVerticalHelper : IConvertEnumHelper
    {
        /// <summary>
        /// The static initializer fills this table once, and afterwards it is only read, so all
        /// calls share it; a vertical missing from these keys can never be returned for a non-empty
        /// string.
        /// </summary>
        private static readonly Dictionary<string, EProductCatalogVertical> _dict = new Dictionary<string, EProductCatalogVertical>
        {
            { "VERTICAL_BEAUTY_PERSONAL_CARE", EProductCatalogVertical.VERTICAL_BEAUTY_PERSONAL_CARE },
            { "VERTICAL_CAR", EProductCatalogVertical.VERTICAL_CAR },
            { "VERTICAL_EC", EProductCatalogVertical.VERTICAL_EC },
            { "VERTICAL_ESTATE", EProductCatalogVertical.VERTICAL_ESTATE },
            { "VERTICAL_HOTEL", EProductCatalogVertical.VERTICAL_HOTEL },
            { "VERTICAL_LOCAL_SERVICES", EProductCatalogVertical.VERTICAL_LOCAL_SERVICES },
            { "VERTICAL_NEWS_INFORMATION", EProductCatalogVertical.VERTICAL_NEWS_INFORMATION },
            { "VERTICAL_SCENERY", EProductCatalogVertical.VERTICAL_SCENERY },
            { "VERTICAL_TICKET", EProductCatalogVertical.VERTICAL_TICKET },
            { "VERTICAL_TRAVEL", EProductCatalogVertical.VERTICAL_TRAVEL },
            { "VERTICAL_VIDEO", EProductCatalogVertical.VERTICAL_VIDEO },
        };

        public static EProductCatalogVertical GetEnum(string aValue)
        {
            // VERTICAL_EC, not the first table entry, is the result for null or empty input; an
            // unmatched non-empty key yields default(EProductCatalogVertical).
            var _item = EProductCatalogVertical.VERTICAL_EC;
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
