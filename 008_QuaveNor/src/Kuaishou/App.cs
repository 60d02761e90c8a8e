/*
 * Wraps the Kuaishou app endpoints (create, update and paged list) behind static methods keyed by
 * advertiser account id. Each static method resolves an Auth for the Kuaishou platform and
 * forwards to an instance method on the shared instance. The instance method builds a FileService
 * request, hands a call lambda and a response mapper to the inherited Result or Results helper,
 * and gets back AppInfo values. When the auth's DataType is not All and data came back, the
 * records are written through the Methods store.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.IO;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Kuaishou.Model;
using static QuaveNor.DataManager;
using QuaveNor.Kuaishou.API;

namespace QuaveNor.Kuaishou
{
    public class App : BasicApiKuaishou
    {
        #region static
        /// <summary>
        /// Shared instance that every static method forwards to; it is assigned in the static
        /// constructor, so it exists before any static member runs.
        /// </summary>
        static App mThis;
        #endregion
        #region static method
        /// <summary>
        /// 创建应用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<AppInfo> Add(long accountId, AppEdit data)
        {
            // The account id is turned into an Auth here, so callers never handle credentials
            // directly; the third argument is always 0 in this file.
            return mThis.appAdd(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), data);
        }
        /// <summary>
        /// 修改应用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<AppInfo> Edit(long accountId, AppEdit data)
        {
            return mThis.appEdit(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), data);
        }
        /// <summary>
        /// 查询广告app列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AppInfo> List(long accountId, int page, int pageSize = 200)
        {
            return mThis.appList(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), page, pageSize);
        }
        #endregion
        #region variable and property
        /// <summary>
        /// Created in the instance constructor and used by all three instance methods to issue the
        /// actual requests.
        /// </summary>
        private FileService mService;
        #endregion
        #region method
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AppInfo> appAdd(Auth a, AppEdit b)
        {
            // The first lambda sends the request and the second maps the raw response into
            // AppInfo, so request and mapping stay paired per endpoint.
            var result = Result(a, (auth) =>
            {
                return mService.appCreate(auth, new FileService.appCreateRequest
                {
                    advertiser_id = a.AccountId,
                    file = b.File,
                    app_version = b.AppVersion,
                    app_name = b.AppName,
                    image_token = b.ImageToken,
                    package_name = b.PackageName,
                    platform = (int)b.Platform,
                    url = b.Url,
                    use_sdk = b.UseSdk,
                    app_privacy_url = b.AppPrivacyUrl
                });
            }, (FileService.appCreateResponse data) => {
                // A null response maps to null data, which also makes the persistence step below
                // skip.
                if (data == null) return null;
                return new AppInfo
                {
                    AppId = data.app_id,
                    Url = data.url
                };
            });
            // Stored only when the auth's DataType differs from All and a result was produced, for
            // example a created app with an AppId.
            if (a.DataType != EDataType.All && result.Data != null)
            {
                Methods.AppInfo_AddArray(a, new AppInfo[] { result.Data });
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AppInfo> appEdit(Auth a, AppEdit b)
        {
            var result = Result(a, (auth) =>
            {
                return mService.appUpdate(auth, new FileService.appUpdateRequest
                {
                    advertiser_id = a.AccountId,
                    file = b.File,
                    app_version = b.AppVersion,
                    app_name = b.AppName,
                    image_token = b.ImageToken,
                    package_name = b.PackageName,
                    app_id = b.AppId,
                    url = b.Url,
                    use_sdk = b.UseSdk,
                    app_privacy_url = b.AppPrivacyUrl
                });
            }, (FileService.appUpdateResponse data) => {
                if (data == null) return null;
                return new AppInfo
                {
                    AppId = data.app_id,
                    Url = data.url
                };
            });
            if (a.DataType != EDataType.All && result.Data != null)
            {
                // An edit writes through the update method, while create and list both use the add
                // method.
                Methods.AppInfo_UpdateArray(a, new AppInfo[] { result.Data });
            }
            return result;
        }
        /// <summary>
        /// The default page size here is 100, but the public List defaults to 200, so only internal
        /// callers that omit it get 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AppInfo> appList(Auth a, int page = 1, int pageSize = 100)
        {
            var result = Results(a, (auth) =>
            {
                return mService.appList(auth, new FileService.appListRequest
                {
                    advertiser_id = a.AccountId,
                    page = page,
                    page_size = pageSize
                });
            }, (FileService.appListResponse data) => {
                if (data == null || data.details == null) return null;
                // Each detail entry becomes one AppInfo; the integer platform code is cast
                // straight to EPlat without a range check.
                return data.details.Select(item => new AppInfo
                {
                    AppId = item.app_id,
                    Url = item.url,
                    AppVersion = item.app_version,
                    AppName = item.app_name,
                    AppIconUrl = item.app_icon_url,
                    ImageToken = item.image_token,
                    PackageName = item.package_name,
                    Platform = (EPlat)item.platform,
                    UpdateTime = item.update_time,
                    UseSdk = item.use_sdk,
                    AppPrivacyUrl = item.app_privacy_url
                }).ToArray();
            });
            // An empty page, where Datas has length 0, is not sent to the store.
            if (a.DataType != EDataType.All && result.Datas != null && result.Datas.Length > 0)
            {
                Methods.AppInfo_AddArray(a, result.Datas);
            }
            return result;
        }
        #endregion
        #region constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public App()
        {
            mService = new FileService();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static App()
        {
            // Runs once before first use of App and builds the singleton together with its
            // FileService.
            mThis = new App();
        }
        #endregion
    }
}
