/*
 * Holds a fixed set of client settings (app key, numeric id, secret, redirect address, source tag)
 * and hands one back either by string key or by numeric id. Three sets are built eagerly as static
 * readonly fields, and seven are created lazily on the first read of their private properties and
 * then cached in backing fields. Both lookups fall back to the default search set for any input
 * they do not recognise. It also builds the default authorization address from a format template
 * plus the feed set's id and escaped redirect, exposes two fixed endpoint strings, and keeps a
 * static initialized flag that other code sets and reads.
 */
namespace Prilarix.Login.V3.Ali
{
    /// <summary>
    /// 阿里接口默认配置。
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Mutable settings holder; the instances handed out are shared statics, so changing a
        /// property on a returned object changes it for every later caller.
        /// </summary>
        public class AppConfig
        {
            public string AppKey { get; set; }

            /// <summary>
            /// Numeric id matched by GetConfigById, and placed into the first slot of the
            /// authorization template for the feed set.
            /// </summary>
            public int Id { get; set; }
            public string Secret { get; set; }

            public string RedirectUrl { get; set; }

            public string Source { get; set; }
        }

        /// <summary>
        /// 默认的关键词
        /// </summary>
        private static readonly AppConfig _defaultSem = new AppConfig() { AppKey = "xl_editor", Id = 441, Secret = "YOUR_APP_SECRET", RedirectUrl = "https://oauth.velsalix.sm.cn/oauth_success.php", Source = "xl_editor" };

        /// <summary>
        /// 默认的 信息流
        /// </summary>
        private static readonly AppConfig _defaultFeed = new AppConfig() { AppKey = "xl_editortoutiao", Id = 456, Secret = "YOUR_APP_SECRET", RedirectUrl = "https://oauth.taobao.com.cn/authorize?response_type=code&state=ellanix&client_id=YOUR_CLIENT_ID&redirect_uri=https://oauth.taobao.com.cn/authorize", Source = "xl_editor" };

        /// <summary>
        /// Reachable only through GetClientInfo with key "xl_edit_gdt2"; GetConfigById has no case
        /// for its id 463, so that id yields DefaultSem instead.
        /// </summary>
        private static readonly AppConfig _defaultFeed2 = new AppConfig() { AppKey = "xl_edit_gdt2", Id = 463, Secret = "YOUR_APP_SECRET", RedirectUrl = "https://oauth.taobao.com.cn/authorize?response_type=code&state=ellanix&client_id=YOUR_CLIENT_ID&redirect_uri=https://oauth.taobao.com.cn/authorize", Source = "xl_editor" };

        /// <summary>
        /// 阿里三方登录开放授权的默认url
        /// </summary>
        static string xl_openauth_default_url = "http://openauth.sample-vendor.example/Alimama/oauth_default.aspx?stateId={0}&state={1}&redirect={2}&fun=$FunOpt";

        internal static string defaultSourceName = "default_source";

        /// <summary>
        /// Starts false and changes only through SetInitialized; nothing in this class reads it
        /// when choosing a set.
        /// </summary>
        private static bool initialized = false;

        internal static bool GetInitialized() {
            return initialized;
        }

        internal static void SetInitialized(bool value) {
            initialized = value;
        }

        /// <summary>
        /// Also the source of the id and redirect used by GetEllaNix_OauthHost.
        /// </summary>
        public static AppConfig DefaultFeed {
            get {
                return _defaultFeed;
            }
        }

        public static AppConfig DefaultSem {
            get {
                return _defaultSem;
            }
        }

        /// <summary>
        /// Exact, case-sensitive key match; an omitted argument, a null or any unknown key returns
        /// DefaultSem. The "k_" suffix is not the Id: "k_441" returns AppConfig4, whose Id is 442,
        /// and "k_463" returns AppConfig6, whose Id is 2.
        /// </summary>
        public static AppConfig GetClientInfo(string key = "xl_editor") {
            switch (key) {
                case "xl_editor":
                    return DefaultSem;
                case "xl_editortoutiao":
                    return DefaultFeed;
                case "xl_edit_gdt2":
                    return _defaultFeed2;
                case "k_441":
                    return AppConfig4;
                case "k_456":
                    return AppConfig5;
                case "k_463":
                    return AppConfig6;
                case "k_37":
                    return AppConfig7;
                case "k_30":
                    return AppConfig8;
                case "k_27":
                    return AppConfig9;
                case "k_23":
                    return AppConfig10;
                default:
                    return DefaultSem;
            }
        }

        /// <summary>
        /// Each case number equals the Id of the set it returns, e.g. 442 gives AppConfig4 and 2
        /// gives AppConfig6; any other number, including 463 or 0, gives DefaultSem.
        /// </summary>
        internal static AppConfig GetConfigById(int appIdK) {
            switch (appIdK) {
                case 441:
                    return DefaultSem;
                case 456:
                    return DefaultFeed;
                case 442:
                    return AppConfig4;
                case 443:
                    return AppConfig5;
                case 2:
                    return AppConfig6;
                case 37:
                    return AppConfig7;
                case 30:
                    return AppConfig8;
                case 27:
                    return AppConfig9;
                case 23:
                    return AppConfig10;
                default:
                    return DefaultSem;
            }
        }

        /// <summary>
        /// Null until the matching property is first read, then kept for the life of the process.
        /// </summary>
        private static AppConfig _appConfig4;
        private static AppConfig _appConfig5;
        private static AppConfig _appConfig6;
        private static AppConfig _appConfig7;
        private static AppConfig _appConfig8;
        private static AppConfig _appConfig9;
        private static AppConfig _appConfig10;

        /// <summary>
        /// 百度搜索渠道
        /// </summary>
        private static AppConfig AppConfig4 {
            get {
                // On the first read the assignment stores the new object and also yields it as the
                // result; later reads return the cached instance.
                return _appConfig4 ?? (_appConfig4 =
                    new AppConfig()
                    {
                        AppKey = "k_441",
                        Id = 442,
                        Secret = "YOUR_APP_SECRET",
                        RedirectUrl = "http://user.yingxiao.baidu.com/editor/callback",
                        Source = "xl_editor"
                    });
            }
        }

        /// <summary>
        /// 百度信息流渠道
        /// </summary>
        private static AppConfig AppConfig5 {
            get {
                return _appConfig5 ?? (_appConfig5 =
                    new AppConfig()
                    {
                        AppKey = "k_456",
                        Id = 443,
                        Secret = "YOUR_APP_SECRET",
                        RedirectUrl = "http://user.yingxiao.baidu.com/editor/callback",
                        Source = "xl_editor"
                    });
            }
        }

        /// <summary>
        /// 腾讯广点通 搜索
        /// </summary>
        private static AppConfig AppConfig6 {
            // Found by GetConfigById(2) or by key "k_463", the two lookups using different values
            // for the same set.
            get {
                return _appConfig6 ?? (_appConfig6 =
                    new AppConfig()
                    {
                        AppKey = "k_463",
                        Id = 2,
                        Secret = "YOUR_APP_SECRET",
                        RedirectUrl = "http://sspv3.partner-one.example/login/lp/redirect_dc.aspx",
                        Source = "xl_editor"
                    });
            }
        }

        /// <summary>
        /// 腾讯广点通 信息流
        /// </summary>
        private static AppConfig AppConfig7 {
            get {
                return _appConfig7 ?? (_appConfig7 =
                    new AppConfig()
                    {
                        AppKey = "k_37",
                        Id = 37,
                        Secret = "YOUR_APP_SECRET",
                        RedirectUrl = "http://sspv3.partner-one.example/login/lp/redirect_dc.aspx",
                        Source = "xl_editor"
                    });
            }
        }

        /// <summary>
        /// Same lazy pattern as the properties above; for AppConfig7 through AppConfig10 the Id
        /// equals the number in the key, so both lookups agree.
        /// </summary>
        private static AppConfig AppConfig8 {
            get {
                return _appConfig8 ?? (_appConfig8 =
                    new AppConfig()
                    {
                        AppKey = "k_30",
                        Id = 30,
                        Secret = "YOUR_APP_SECRET",
                        RedirectUrl = "http://e.partner-two.example/union/callback/editor",
                        Source = "xl_editor"
                    });
            }
        }

        private static AppConfig AppConfig9 {
            get {
                return _appConfig9 ?? (_appConfig9 =
                    new AppConfig()
                    {
                        AppKey = "k_27",
                        Id = 27,
                        Secret = "YOUR_APP_SECRET",
                        RedirectUrl = "http://www.partner-three.example/Pages/Frame/demo/xl_editor_oauth_demo.aspx",
                        Source = "xl_editor"
                    });
            }
        }

        private static AppConfig AppConfig10 {
            get {
                return _appConfig10 ?? (_appConfig10 =
                    new AppConfig()
                    {
                        AppKey = "k_23",
                        Id = 23,
                        Secret = "YOUR_APP_SECRET",
                        RedirectUrl = "http://www.partner-four.example/manage/union/getauthresult",
                        Source = "xl_editor"
                    });
            }
        }


        /// <summary>
        /// 默认授权URL
        /// </summary>
        /// <param name="_state"></param>
        /// <returns></returns>
        public static string GetEllaNix_OauthHost(string _state) {
            return string.Format(xl_openauth_default_url,DefaultFeed.Id,_state,System.Uri.EscapeDataString(DefaultFeed.RedirectUrl));
        }

        public static string ApiSemUrl {
            get {
                return "http://gw.api.alimama.com/openapi/param2/1/@SDK;APP_SDK;version/reach.alimama.com/reach/picture/ellanix_sem_build";
            }
        }

        /// <summary>
        /// Fixed endpoint that does not depend on any AppConfig.
        /// </summary>
        public static string ApiFeedUrl {
            get {
                return "http://gw.api.taobao.com/router/rest";
            }
        }
    }
}
