/*
 * Describes an Android app table as fourteen Column objects on a Table subclass, each stored in a
 * readonly field and returned by a get-only property. Besides the T alias for this class, the file
 * also brings in L as a short name for MaterialAppCategory.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialAndroidApp;
using L = Prilarix.Data.V3.Huichuan.MaterialAppCategory;


namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialAndroidApp : Table
    {
        /// <summary>
        /// Readonly fields can only be set in a declaration or a constructor, so none of these
        /// columns can be swapped after construction.
        /// </summary>
        readonly Column _appId;

        readonly Column _appName;

        readonly Column _appIcon;

        readonly Column _maxVersionCode;

        readonly Column _appType;

        readonly Column _appStoreMsg;

        readonly Column _appStoreSelectable;

        readonly Column _ppState;

        readonly Column _channelPackages;

        readonly Column _developers;

        readonly Column _privacyPolicyUrl;

        readonly Column _packageName;

        readonly Column _packageVersion;

        readonly Column _permissionDetailUrl;

        /// <summary>
        /// Every property below returns its field directly, with no setter and no other logic.
        /// </summary>
        public Column AppId { get { return _appId; } }

        public Column AppName { get { return _appName; } }

        public Column AppIcon { get { return _appIcon; } }

        public Column MaxVersionCode { get { return _maxVersionCode; } }

        public Column AppType { get { return _appType; } }

        public Column AppStoreMsg { get { return _appStoreMsg; } }

        public Column AppStoreSelectable { get { return _appStoreSelectable; } }

        public Column PpState { get { return _ppState; } }

        public Column ChannelPackages { get { return _channelPackages; } }

        public Column Developers { get { return _developers; } }

        public Column PrivacyPolicyUrl { get { return _privacyPolicyUrl; } }

        public Column PackageName { get { return _packageName; } }

        public Column PackageVersion { get { return _packageVersion; } }

        public Column PermissionDetailUrl { get { return _permissionDetailUrl; } }
    }
}
