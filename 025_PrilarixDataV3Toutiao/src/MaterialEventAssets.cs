/*
 * Column descriptors for a material event-asset table derived from the plain Table base instead of
 * a report base. It lists the asset's id, name and type, then the app type, download URL, app id,
 * package id and package name. Each column is a readonly field reachable only through its getter.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class MaterialEventAssets : Table
    {
        private readonly Column _assetId;

        public Column AssetId
        {
            get { return _assetId; }
        }

 private readonly Column _assetName;

        public Column AssetName
        {
            get { return _assetName; }
        }

 private readonly Column _assetType;

        public Column AssetType
        {
            get { return _assetType; }
        }

 /// <summary>
 /// The fields from here on describe an app: its type, download URL, ids and package name.
 /// </summary>
 private readonly Column _appType;

        public Column AppType
        {
            get { return _appType; }
        }

 private readonly Column _downloadUrl;

        public Column DownloadUrl
        {
            get { return _downloadUrl; }
        }

 private readonly Column _appId;

        public Column AppId
        {
            get { return _appId; }
        }

 private readonly Column _packageId;

        public Column PackageId
        {
            get { return _packageId; }
        }

 private readonly Column _packageName;

        public Column PackageName
        {
            get { return _packageName; }
        }
    }
}
