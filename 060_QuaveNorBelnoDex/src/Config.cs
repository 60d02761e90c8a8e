/*
 * Looks up application settings by key and provides a shared auth-token failure result. Three
 * preset records are built when the class is first used. Seven channel records are built only the
 * first time their key is requested, then kept in static fields. Every string value comes from a
 * numbered ApiPaths.Get lookup, and all ten records share the same Source lookup. A key that
 * matches nothing falls back to the first preset, so callers always get a record.
 */
using Prilarix.Common;
using System.Web;
using Endpoints;

namespace QuaveNor.BelnoDex
{
    using Fail = Prilarix.Login.V3.Fail;
    /// <summary>
    /// Only static members do work here; AppConfig is the data record that GetClientInfo returns.
    /// </summary>
    public class Config
    {

        /// <summary>
        /// 高清官方配置
        /// </summary>
        private static readonly AppConfig _xl_editor = new AppConfig()
        {
            AppKey = ApiPaths.Get(70),
            Id = 441,
            Secret = ApiPaths.Get(1462),
            RedirectUrl = ApiPaths.Get(1530),
            Source = ApiPaths.Get(454)
        };
        /// <summary>
        /// 画质增强官方
        /// </summary>
        private static readonly AppConfig _jwx_quality = new AppConfig()
        {
            AppKey = ApiPaths.Get(92),
            Id = 456,
            Secret = ApiPaths.Get(1630),
            RedirectUrl = ApiPaths.Get(1698),
            Source = ApiPaths.Get(454)
        };
        /// <summary>
        /// SDK演示Demo
        /// </summary>
        private static readonly AppConfig _jwx_demo = new AppConfig()
        {
            AppKey = ApiPaths.Get(120),
            Id = 463,
            Secret = ApiPaths.Get(1762),
            RedirectUrl = ApiPaths.Get(1698),
            Source = ApiPaths.Get(454)
        };


        /// <summary>
        /// 获取应用信息
        /// </summary>
        public static AppConfig GetClientInfo(string key = "xl_editor")
        {
            // Keys are compared by string value in a fixed order and the first match wins, so if
            // two lookups returned the same text the earlier branch would hide the later one.
            if (key == ApiPaths.Get(70)) return _xl_editor;//高清
            if (key == ApiPaths.Get(92)) return _jwx_quality;//画质增强
            if (key == ApiPaths.Get(120)) return _jwx_demo;//SDK演示

            //一下配置用来获取渠道应用信息
            if (key == ApiPaths.Get(150))
                return _channel442 ?? (_channel442 = new AppConfig { AppKey = ApiPaths.Get(150), Id = 442, Secret = ApiPaths.Get(290), RedirectUrl = ApiPaths.Get(358), Source = ApiPaths.Get(454) });
            // The ?? assignment builds a channel record on its first request and stores it in the
            // field below, so repeated calls with the same key return the same instance; callers
            // that change its properties change it for every later caller.
            if (key == ApiPaths.Get(168))
                return _channel443 ?? (_channel443 = new AppConfig { AppKey = ApiPaths.Get(168), Id = 443, Secret = ApiPaths.Get(464), RedirectUrl = ApiPaths.Get(532), Source = ApiPaths.Get(454) });
            if (key == ApiPaths.Get(194))
                return _channel2 ?? (_channel2 = new AppConfig { AppKey = ApiPaths.Get(194), Id = 2, Secret = ApiPaths.Get(636), RedirectUrl = ApiPaths.Get(704), Source = ApiPaths.Get(454) });
            if (key == ApiPaths.Get(216))
                return _channel37 ?? (_channel37 = new AppConfig { AppKey = ApiPaths.Get(216), Id = 37, Secret = ApiPaths.Get(804), RedirectUrl = ApiPaths.Get(872), Source = ApiPaths.Get(454) });
            if (key == ApiPaths.Get(234))
                return _channel30 ?? (_channel30 = new AppConfig { AppKey = ApiPaths.Get(234), Id = 30, Secret = ApiPaths.Get(968), RedirectUrl = ApiPaths.Get(1036), Source = ApiPaths.Get(454) });
            if (key == ApiPaths.Get(252))
                return _channel27 ?? (_channel27 = new AppConfig { AppKey = ApiPaths.Get(252), Id = 27, Secret = ApiPaths.Get(1132), RedirectUrl = ApiPaths.Get(1200), Source = ApiPaths.Get(454) });
            if (key == ApiPaths.Get(274))
                return _channel23 ?? (_channel23 = new AppConfig { AppKey = ApiPaths.Get(274), Id = 23, Secret = ApiPaths.Get(1300), RedirectUrl = ApiPaths.Get(1368), Source = ApiPaths.Get(454) });
            // A key that matches none of the ten lookups returns the editor preset rather than
            // null, so an unknown or misspelled key silently gets that preset.
            return _xl_editor;
        }


        #region 缓存
        /// <summary>
        /// These fields stay null until GetClientInfo first receives the matching key, and are then
        /// filled for the rest of the process.
        /// </summary>
        private static AppConfig _channel442;
        private static AppConfig _channel443;
        private static AppConfig _channel2;
        private static AppConfig _channel37;
        private static AppConfig _channel30;
        private static AppConfig _channel27;
        private static AppConfig _channel23;
        #endregion

        #region 辅助方法
        /// <summary>
        /// AuthToken失效。
        /// </summary>
        public static Result<T> AuthTokenFail<T>() where T : class, new()
        {
            // Copies the code and message of the shared auth-token failure into an empty Result,
            // and the generic parameter lets any method returning Result<T> use it directly.
            return new Result<T>(Fail.AuthTokenFail.Code, Fail.AuthTokenFail.Message);
        }
        #endregion
        /// <summary>
        /// 应用信息
        /// </summary>
        public class AppConfig
        {
            /// <summary>
            /// AppKey
            /// </summary>
            public string AppKey { get; set; }
            /// <summary>
            /// 应用CID
            /// </summary>
            public int Id { get; set; }
            /// <summary>
            /// 客户端秘钥
            /// </summary>
            public string Secret { get; set; }
            /// <summary>
            /// 回调地址
            /// </summary>
            public string RedirectUrl { get; set; }

            /// <summary>
            /// Every record built in GetClientInfo sets this from ApiPaths.Get(454), so all records
            /// carry the same value.
            /// </summary>
            public string Source { get; set; }

        }
    }
}
