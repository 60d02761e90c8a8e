using System.Linq;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// The app id of an Android app-library relation (021's senior Android creatives store it beside the
        /// relation's LibId). Written from its callers: the LibId of an app relation is the package key of one
        /// of the account's Android app packages (the HuiChuan editors read it so), so the account's apps are
        /// listed and the app holding that package gives its id; 0 when none does or the call fails.
        /// </summary>
        long GetLibId(QuaveNor.Auth auth, long libId)
        {
            var res = QuaveNor.BelnoDex.Material.GetAndroidApps.Post(auth);
            var apps = res?.body?.androidApps;
            if (apps == null) return 0;
            var app = apps.FirstOrDefault(a => a.channelPackages != null && a.channelPackages.Any(p => p.packageKey == libId));
            return app?.appId ?? 0;
        }

        /// <summary>
        /// The same lookup under the name the senior Android detail creatives call it by.
        /// </summary>
        long GetAppmonitorlisturl(QuaveNor.Auth auth, long libId)
        {
            return GetLibId(auth, libId);
        }
    }
}
