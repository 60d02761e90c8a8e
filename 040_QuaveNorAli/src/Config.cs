/*
 * Holds the app configurations this client can act as, each with a key, numeric id, secret and
 * redirect address, and hands them out by id or by key. The sem and feed configurations are built
 * when the type loads. The others are created on first request in GetClientInfo and cached in
 * static fields, so later calls get that same object. GetConfigById only turns a numeric id into a
 * key for GetClientInfo, and both fall back to the sem configuration for anything they do not
 * recognise. The class also holds the settable API base addresses, the OAuth authorize address
 * builder and the shared auth-token failure result.
 */
using QuaveNor;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ali
{
    public class Config
    {
        /// <summary>
        /// Plain settable holder: nothing checks that Id and AppKey agree, so the pairing rests
        /// only on the literals below. Every instance built here leaves Source empty.
        /// </summary>
        public class AppConfig
        {
            public string AppKey { get; set; }
            public int Id { get; set; }
            public string Secret { get; set; }
            public string RedirectUrl { get; set; }
            public string Source { get; set; }
        }

        #region Data
        /// <summary>
        /// Built eagerly with the type and returned for unknown ids and keys, so the fallback is
        /// never null.
        /// </summary>
        private readonly static AppConfig defaultSem = new AppConfig
        {
            AppKey = "sem",
            Id = 441,
            Secret = "624ba0104f3482a49db00beea44dbe1b",
            RedirectUrl = "https://at.alicdn.com/t/c/M00/42/07/CmU_clyfltKAfd5UAAAkTaDitZc112.png",
            Source = "",
        };
        /// <summary>
        /// Also built eagerly; its Id and RedirectUrl fill the OAuth address made by
        /// GetXiaoLu_OauthHost.
        /// </summary>
        private readonly static AppConfig defaultFeed = new AppConfig
        {
            AppKey = "feed",
            Id = 456,
            Secret = "c211f8ca0992f033504de5688333f7ae30adf36f3cadc3baaaec8cfdf8a74d48",
            RedirectUrl = "https://at.alicdn.com/t/c/M00/42/07/CmU_clyfltKAfd5UAAAkTaDitZc112.png",
            Source = "",
        };

        /// <summary>
        /// Hands out the one shared instance, so setting a property on it changes it for every
        /// later lookup that falls back to sem.
        /// </summary>
        public static AppConfig DefaultSem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return defaultSem; }
        }

        public static AppConfig DefaultFeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return defaultFeed; }
        }

        /// <summary>
        /// Stays null until GetClientInfo is asked for its key, then holds the instance built
        /// there.
        /// </summary>
        private static AppConfig xl_editor;
        private static AppConfig uland;

        /// <summary>
        /// 1. 不同 id 是应用标识。
        /// 2. Secret 是对应应用 的密钥。
        /// </summary>
        private static AppConfig yc;

        private static AppConfig AYE;

        private static AppConfig AI;

        private static AppConfig RY;

        private static AppConfig WYB;
        #endregion Data

        /// <summary>
        /// 对象构造只允许一次。
        /// 1.应用配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppConfig GetConfigById(int o)
        {
            // Ids 441 and 456 return the eager configurations directly, and every other listed id
            // becomes its key. For example, 442 becomes "xl_editor", whose config carries Id 442,
            // while an unlisted id such as 999 gets the sem config with Id 441.
            switch (o)
            {
                case 441:
                    return DefaultSem;
                case 456:
                    return DefaultFeed;
                case 442:
                    return GetClientInfo("xl_editor");
                case 443:
                    return GetClientInfo("uland");
                case 2:
                    return GetClientInfo("yc");
                case 37:
                    return GetClientInfo("AYE");
                case 30:
                    return GetClientInfo("AI");
                case 27:
                    return GetClientInfo("RY");
                case 23:
                    return GetClientInfo("WYB");
                default:
                    return DefaultSem;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AppConfig GetClientInfo(string key = "xl_editor")
        {
            // String cases match exactly, so "ai" does not reach the AI case and ends in the
            // default. A null key also lands in the default. With no argument the key is
            // "xl_editor".
            switch (key)
            {
                case "sem":
                    return DefaultSem;
                case "feed":
                    return DefaultFeed;
                case "xl_editor":
                    // The null check means the object is built on the first call for this key, and
                    // each later call returns that same instance.
                    if (xl_editor == null)
                        xl_editor = new AppConfig
                        {
                            AppKey = "xl_editor",
                            Id = 442,
                            Secret = "6b181e32474b3af74d9f88f7ed1017cb168294a1446acaae43309a61b9e72875",
                            RedirectUrl = "https://at.alicdn.com/t/c/M01/2f/fe/CmU__mWyx4mASE7bAAAUpPlbMwM307.png",
                            Source = "",
                        };
                    return xl_editor;
                case "uland":
                    if (uland == null)
                        uland = new AppConfig
                        {
                            AppKey = "uland",
                            Id = 443,
                            Secret = "1d1997dee85f324d907c50e1435ac7d0f220f43e590cefd68c1e4536d7b7d465",
                            RedirectUrl = "https://at.alicdn.com/t/c/M01/2f/fe/CmU__mWyx4mASE7bAAAUpPlbMwM307.png",
                            Source = "",
                        };
                    return uland;
                case "yc":
                    if (yc == null)
                        yc = new AppConfig
                        {
                            AppKey = "yc",
                            Id = 2,
                            Secret = "43747e363a1451df0fe8c8b74b88b2c1",
                            RedirectUrl = "https://detail.m.tmall.com/item.htm?id=714202331621&ns=1&abbucket=6#anchor",
                            Source = "",
                        };
                    return yc;
                case "AYE":
                    if (AYE == null)
                        AYE = new AppConfig
                        {
                            AppKey = "AYE",
                            Id = 37,
                            Secret = "9f8797284fa42812f7eb3a984300674d",
                            RedirectUrl = "https://detail.m.tmall.com/item.htm?id=618662341221&ns=1&abbucket=6#anchor",
                            Source = "",
                        };
                    return AYE;
                case "AI":
                    if (AI == null)
                        AI = new AppConfig
                        {
                            AppKey = "AI",
                            Id = 30,
                            Secret = "02fa4204c4cc0b3426a811e663ab5c8e",
                            RedirectUrl = "https://detail.m.tmall.com/item.htm?id=649872474536&ns=1&abbucket=6#anchor",
                            Source = "",
                        };
                    return AI;
                case "RY":
                    if (RY == null)
                        RY = new AppConfig
                        {
                            AppKey = "RY",
                            Id = 27,
                            Secret = "78dc2f404629e8c469b6a1f456dafb7e",
                            RedirectUrl = "https://detail.m.tmall.com/item.htm?id=621227056058&ns=1&abbucket=6#anchor",
                            Source = "",
                        };
                    return RY;
                case "WYB":
                    if (WYB == null)
                        WYB = new AppConfig
                        {
                            AppKey = "WYB",
                            Id = 23,
                            Secret = "d93cb04e013943bc403a031ade99d69a",
                            RedirectUrl = "https://detail.m.tmall.com/item.htm?id=651762533366",
                            Source = "",
                        };
                    return WYB;
                default:
                    return DefaultSem;

            }
        }

        public static string ApiSemUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return apiSemUrl; }
            set { apiSemUrl = value; }
        }
        static string apiSemUrl = "https://api.taokesem.com";

        public static string ApiFeedUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return apiFeedUrl; }
            set { apiFeedUrl = value; }
        }
        static string apiFeedUrl = "https://api.taokefeed.com";

        /// <summary>
        /// Builds a failed Result&lt;T&gt; through the (code, message) constructor, which records
        /// status Failure with one failure entry. On conversion to Return&lt;T&gt; that code maps
        /// to EStatus.Fail_Auth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<T> AuthTokenFail<T>() where T : class, new()
        {
            return new Result<T>(Prilarix.Login.V3.Fail.AuthTokenFail.Code, Prilarix.Login.V3.Fail.AuthTokenFail.Message);
        }

        /// <summary>
        /// 1.Code
        /// 2.Start
        /// 3.End
        /// </summary>
        public static Func<int, long, long, string> VailTokenError { get; set; }

        /// <summary>
        /// Fills the authorize address from the feed config: {0} takes its Id, {1} the given state
        /// and {2} its RedirectUrl. So state "abc" gives client_id=456 and ends the query with
        /// state=abc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 淘宝联盟 Web口登入地址。
        /// </summary>
        /// <param name="_state"></param>
        /// <returns></returns>
        public static string GetXiaoLu_OauthHost(string _state)
        {
            return string.Format(oauthHost, DefaultFeed.Id, _state, DefaultFeed.RedirectUrl);
        }
        /// <summary>
        /// Placeholder numbers do not follow their order in the string, because the state {1} is
        /// placed last. The string.Format arguments must therefore stay in the order Id, state,
        /// RedirectUrl.
        /// </summary>
        static string oauthHost = "https://oauth.taobao.com/authorize?response_type=token&client_id={0}&redirect_uri={2}&view=wap&state={1}";

        /// <summary>
        /// Verbatim literal, so its line breaks are part of the value.
        /// </summary>
        internal static string serviceTag = @"淘宝选品助手为淘宝联盟的一款自动选品采集工具、帮助淘宝卖家、淘宝客可以更简便快捷地选品采集，在线直接成图上架，只需一键复制对应文案利用jw技术能进行全自动操作的讯录天下安卓版
作用描述
一键采集商品信息（文案，视频，图片）
精准采集文案内容，跟原品文案0重复
批量海量采集优质商品
支持采集自家所有店铺商品
支持采集淘宝联盟全部商品
商家后台一键上架模式
一次性采集3000+优质商品的秘密方式
适用人群
淘宝卖家、天猫卖家
淘宝客、C2C搬运
新人拉起信任度、建立基础
模式详情
导入任务操作是机器操作的第一步，选取好要铺货到哪里和卖家中心上架的主图采集渠道，然后根据不同平台，不同体量计算好店铺应采集操作数量，确认操作数量后填写各平台对应账号和密码（所有平台账号密码均为母账号）保存后获取机器任务
一键采集淘宝联盟优品
一键采集自家店商品
一次采集20条
采集时长视操作数量而定（依赖卖家中心响应速度和店铺商品数）
属于AI智能操作，降低人为失误率。
电脑操作需要保持屏幕常亮。";

    }
}
