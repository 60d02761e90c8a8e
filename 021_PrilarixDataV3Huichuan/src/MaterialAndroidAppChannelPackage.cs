/*
 * Describes an Android channel package table as fourteen Column objects on a Table subclass, each
 * kept in a readonly field and returned by a get-only property of matching name. AppId,
 * PackageVersion, PermissionDetailUrl and AppIcon repeat column names that MaterialAndroidApp also
 * declares, but each class holds its own fields.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialAndroidAppChannelPackage;


namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialAndroidAppChannelPackage : Table
    {
        /// <summary>
        /// Readonly, so this column and the ones after it are fixed once the instance is
        /// constructed.
        /// </summary>
        readonly Column _appId;

        readonly Column _channelApkId;

        readonly Column _packageKey;

        readonly Column _packageVersion;

        readonly Column _channelName;

        readonly Column _channelId;

        readonly Column _targetUrl;

        readonly Column _androidTargetUrl;

        readonly Column _androidDownloadUrl;

        readonly Column _apkVersionCode;

        readonly Column _cpType;

        readonly Column _permissionDetailUrl;

        readonly Column _onlineTime;

        readonly Column _appIcon;

        /// <summary>
        /// Each getter only returns its field, so repeated reads give the same Column object.
        /// </summary>
        public Column AppId { get { return _appId; } }

        public Column ChannelApkId { get { return _channelApkId; } }

        public Column PackageKey { get { return _packageKey; } }

        public Column PackageVersion { get { return _packageVersion; } }

        public Column ChannelName { get { return _channelName; } }

        public Column ChannelId { get { return _channelId; } }

        public Column TargetUrl { get { return _targetUrl; } }

        public Column AndroidTargetUrl { get { return _androidTargetUrl; } }

        public Column AndroidDownloadUrl { get { return _androidDownloadUrl; } }

        public Column ApkVersionCode { get { return _apkVersionCode; } }

        public Column CpType { get { return _cpType; } }

        public Column PermissionDetailUrl { get { return _permissionDetailUrl; } }

        public Column OnlineTime { get { return _onlineTime; } }

        public Column AppIcon { get { return _appIcon; } }
    }
}
