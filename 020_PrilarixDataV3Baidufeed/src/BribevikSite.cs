/*
 * Describes a site page table as a Table with nine columns: page id and name, site id and name,
 * online URL, XcxAppKey, XcxPagePath, ShowType and TransTypes. Each is returned by a getter that
 * is not inlined.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class BribevikSite : Table
    {
        /// <summary>
        /// Page and site each have a separate id column and name column, so the same row holds
        /// identifiers for both.
        /// </summary>
        private readonly Column pageId;
        private readonly Column pageName;
        private readonly Column siteId;
        private readonly Column siteName;
        private readonly Column onlineUrl;
        /// <summary>
        /// XcxAppKey and XcxPagePath are declared as a pair after OnlineUrl and are separate Column
        /// objects, not derived from it.
        /// </summary>
        private readonly Column xcxAppKey;
        private readonly Column xcxPagePath;
        private readonly Column showType;
        /// <summary>
        /// TransTypes is one Column despite its plural name; nothing in this class splits it into
        /// several values.
        /// </summary>
        private readonly Column transTypes;

        public Column PageId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pageId; }
        }

        public Column PageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pageName; }
        }

        public Column SiteId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return siteId; }
        }

        public Column SiteName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return siteName; }
        }

        public Column OnlineUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return onlineUrl; }
        }

        public Column XcxAppKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return xcxAppKey; }
        }

        public Column XcxPagePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return xcxPagePath; }
        }

        public Column ShowType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return showType; }
        }

        public Column TransTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return transTypes; }
        }
    }
}
