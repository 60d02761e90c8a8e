/*
 * Wraps the Kuaishou ad platform's app endpoints for creating, updating and paging through an
 * advertiser's apps, and turns the platform's reply records into Model.AppInfo. Each public entry
 * point resolves an SDK.Auth for the account with DataOperation.Allow and calls the matching
 * instance method on the shared instance. That method hands BasicApi's Result or ResultArray a
 * request delegate and a converter. When converted data comes back, it is passed to the static
 * List overload, which raises ListEvent so subscribers can receive the apps. EditEvent and
 * DeleteEvent are raised the same way through the Edit and Delete overloads.
 */
using System.Linq;
using Prilarix.Common;
using KsApp = QuaveNor.Kuaishou.File.Ad.App;

namespace QuaveNor.Feed.Kuaishou
{
    public class App : BasicApi
    {
        /// <summary>
        /// One instance serves every static entry point; it keeps no per-call fields in the code
        /// shown.
        /// </summary>
        private static App _instance = new App();
        public static Return<Model.AppInfo> Add(long accountId, Model.AppEdit data)
        {
            var auth = SDK.Auth.GetAuth(EPlatform.Kuaishou, accountId,DataOperation.Allow);
            var result = _instance.CreateApp(auth,data);
            if(result.Data != null)
            {
                // The created app goes out through ListEvent, not EditEvent, and ToAppInfo has
                // filled only its AppId and Url.
                List(auth, result.Data);
            }
            return result;
        }

        public static Return<Model.AppInfo> Edit(long accountId, Model.AppEdit data)
        {
            var auth = SDK.Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Allow);
            var result = _instance.UpdateApp(auth, data);
            if (result.Data != null)
            {
                List(auth, result.Data);
            }
            return result;
        }

        /// <summary>
        /// The public default page size is 200, so this overall path overrides QueryApps' default
        /// of 100.
        /// </summary>
        public static ReturnArray<Model.AppInfo> List(long accountId, int page, int pageSize = 200)
        {
            var auth = SDK.Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Allow);
            var result = _instance.QueryApps(auth, page,pageSize);
            if (result.Datas != null)
            {
                List(auth, result.Datas);
            }
            return result;
        }

        internal Return<Model.AppInfo> CreateApp(SDK.Auth auth, Model.AppEdit edata)
        {
            // advertiser_id is taken from auth rather than from edata, so the account that was
            // resolved decides whose app is created.
            return Result<KsApp.Create.Data, Model.AppInfo>(auth, () => KsApp.Create.Post(auth, new KsApp.Create.Model
            {
                advertiser_id = auth.AccountId,
                file = edata.File,
                app_version = edata.AppVersion,
                app_name = edata.AppName,
                image_token = edata.ImageToken,
                package_name = edata.PackageName,
                platform = (int)edata.Platform,
                url = edata.Url,
                use_sdk = edata.UseSdk,
                app_privacy_url = edata.AppPrivacyUrl
            }), ToAppInfo);
        }

        internal Return<Model.AppInfo> UpdateApp(SDK.Auth auth, Model.AppEdit edata)
        {
            // An update sends app_id, which a create leaves out, and sends no platform, which a
            // create includes.
            return Result<KsApp.Update.Data, Model.AppInfo>(auth, () => KsApp.Update.Post(auth, new KsApp.Update.Model
            {
                advertiser_id = auth.AccountId,
                file = edata.File,
                app_version = edata.AppVersion,
                app_name = edata.AppName,
                image_token = edata.ImageToken,
                package_name = edata.PackageName,
                app_id = edata.AppId,
                url = edata.Url,
                use_sdk = edata.UseSdk,
                app_privacy_url = edata.AppPrivacyUrl
            }), ToAppInfo);
        }

        internal ReturnArray<Model.AppInfo> QueryApps(SDK.Auth auth, int page = 1, int pageSize = 100)
        {
            return ResultArray<KsApp.List.Data, Model.AppInfo>(auth, () => KsApp.List.Post(auth, new KsApp.List.Model
            {
                advertiser_id = auth.AccountId,
                page = page,
                page_size = pageSize
            }), ToAppInfos);
        }

        private static Model.AppInfo ToAppInfo(KsApp.Create.Data data)
        {
            // A null reply gives a null AppInfo, so Add skips raising ListEvent.
            if (data == null)
                return null;
            return new Model.AppInfo { AppId = data.app_id, Url = data.url };
        }

        private static Model.AppInfo ToAppInfo(KsApp.Update.Data data)
        {
            if (data == null)
                return null;
            return new Model.AppInfo { AppId = data.app_id, Url = data.url };
        }

        private static Model.AppInfo[] ToAppInfos(KsApp.List.Data data)
        {
            // Missing data or details gives null and no event. An empty details list gives an
            // empty array, which the static List ignores and for which it returns 0.
            if (data == null || data.details == null)
                return null;
            return data.details.Select(ToAppInfo).ToArray();
        }

        private static Model.AppInfo ToAppInfo(KsApp.List.Item item)
        {
            return new Model.AppInfo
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
            };
        }

        public static event DataRoutedEventHandler<Model.AppInfo> EditEvent;
        public static event DataRoutedEventHandler<Model.AppInfo> ListEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;

        /// <summary>
        /// Returns the handler's count, or 0 when there is no input or no subscriber. With several
        /// subscribers, the delegate returns only the last one's value.
        /// </summary>
        public static int Edit(SDK.Auth auth, params Model.AppInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
        public static int List(SDK.Auth auth, params Model.AppInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }
        public static int Delete(SDK.Auth auth, params long[] datas)
        {
            // Only null is rejected here, so an empty id array still raises DeleteEvent, unlike in
            // Edit and List.
            if (datas == null)
                return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
