/*
 * Holds static settings for calls to the service: the API host, a timeout value, proxy settings,
 * the report download folder, an optional callback and a table of client channels keyed by tag.
 * GetClientInfo maps a channel tag to its login pair. It builds each non-default channel's record
 * on the first request for that tag and keeps it in a static field for later calls. The default
 * channel exists as soon as the type is initialised. Any tag it does not know falls back to that
 * default channel.
 */
using System;
using QuaveNor.Velsalix;

namespace QuaveNor.Velsalix
{
    public partial class Config
    {
        /// <summary>
        /// The API host that serviceBaisc.BuildUrl puts in front of every path.
        /// </summary>
        public static string ApiHost = "https://api.service.example/";

        /// <summary>
        /// One client channel: its tag, the login pair that PostHeader copies into each request as
        /// username and password, and a callback address.
        /// </summary>
        public class ClientConfig
        {
            // 客户端标识 xl_zhima xl_editor
            public string ClientTag { get; set; }
            // 用户名(邮箱/手机号)用于登录
            public string ClientID { get; set; }
            // 密码 用于登录
            public string ClientSecret { get; set; }
            // 回调地址
            public string ClientRedirectUrl { get; set; }
        }

        // 文件编辑器用客户端通道配置
        private static ClientConfig mClientDefault = new ClientConfig(){ ClientTag = "xl_editor", ClientID = "<CLIENT_ID>", ClientSecret = "<CLIENT_SECRET>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" };
        /// <summary>
        /// Each of these fields caches one non-default channel. It stays null until GetClientInfo
        /// is first asked for that channel's tag.
        /// </summary>
        private static ClientConfig mClientEditorEn = null;
        private static ClientConfig mClientEditorChsES = null;
        private static ClientConfig mClientEditorChsFR = null;
        private static ClientConfig mClientEditorChsIT = null;
        private static ClientConfig mClientEditorChsDE = null;
        private static ClientConfig mClientEditor = null;
        private static ClientConfig mClientEditorMini = null;

        /// <summary>
        /// Keys match exactly, case included. For example, "xl_editor_fr" or "XL_EDITOR_EN" hit no
        /// case and return the default channel, and so does a null key. Once a channel is created,
        /// later calls for its tag return that same instance, so a change to its properties is seen
        /// by every later caller.
        /// </summary>
        public static ClientConfig GetClientInfo(string key = "xl_editor")
        {
            switch (key)
            {
                case "xl_editor":
                    return mClientDefault;
                case "xl_editor_en":
                    if (mClientEditorEn == null)
                    { mClientEditorEn = new ClientConfig(){ ClientTag = "xl_editor_en", ClientID = "<CLIENT_ID_EN>", ClientSecret = "<CLIENT_SECRET_EN>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" }; }
                    return mClientEditorEn;
                case "xl_editor_chs_es":
                    if (mClientEditorChsES == null)
                    { mClientEditorChsES = new ClientConfig(){ ClientTag = "xl_editor_chs_es", ClientID = "<CLIENT_ID_CES>", ClientSecret = "<CLIENT_SECRET_CES>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" }; }
                    return mClientEditorChsES;
                case "xl_editor_chs_fr":
                    if (mClientEditorChsFR == null)
                    { mClientEditorChsFR = new ClientConfig(){ ClientTag = "xl_editor_chs_fr", ClientID = "<CLIENT_ID_CFR>", ClientSecret = "<CLIENT_SECRET_CFR>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" }; }
                    return mClientEditorChsFR;
                case "xl_editor_chs_it":
                    if (mClientEditorChsIT == null)
                    { mClientEditorChsIT = new ClientConfig(){ ClientTag = "xl_editor_chs_it", ClientID = "<CLIENT_ID_CIT>", ClientSecret = "<CLIENT_SECRET_CIT>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" }; }
                    return mClientEditorChsIT;
                case "xl_editor_chs_de":
                    if (mClientEditorChsDE == null)
                    { mClientEditorChsDE = new ClientConfig(){ ClientTag = "xl_editor_chs_de", ClientID = "<CLIENT_ID_CDE>", ClientSecret = "<CLIENT_SECRET_CDE>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" }; }
                    return mClientEditorChsDE;
                // The tag "xl_editor_me" is cached in mClientEditor, the field without a suffix.
                case "xl_editor_me":
                    if (mClientEditor == null)
                    { mClientEditor = new ClientConfig(){ ClientTag = "xl_editor_me", ClientID = "<CLIENT_ID_ME>", ClientSecret = "<CLIENT_SECRET_ME>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" }; }
                    return mClientEditor;
                case "xl_editor_mini":
                    if (mClientEditorMini == null)
                    { mClientEditorMini = new ClientConfig(){ ClientTag = "xl_editor_mini", ClientID = "<CLIENT_ID_MINI>", ClientSecret = "<CLIENT_SECRET_MINI>", ClientRedirectUrl = "http://callback.example/web/CallBack.aspx" }; }
                    return mClientEditorMini;
                default:
                    return mClientDefault;
            }
        }


        /// <summary>
        /// This is the same instance that GetClientInfo returns for "xl_editor" and for any
        /// unmatched key.
        /// </summary>
        public static ClientConfig DefaultClient => mClientDefault;
        /// <summary>
        /// Tag of the default channel, used when a stored token has no AppKey.
        /// </summary>
        public static string DefaultClientTag => mClientDefault.ClientTag;
        /// <summary>
        /// These are public mutable static fields, so one assignment changes the value for every
        /// caller in the process.
        /// </summary>
        public static int TimeOut = 60000;
        public static bool IsSysProxy = false;
        public static System.Net.IWebProxy Proxy = null;

        /// <summary>
        /// The folder 008 Velsalix Report downloads its report files into (one subfolder per task),
        /// under the library's download folder.
        /// </summary>
        public static string OutpufilePath => QuaveNor.Config.GetDownFilePath("Velsalix");
        /// <summary>
        /// A delegate taking an int and two longs and returning a string. It stays null until some
        /// caller assigns it.
        /// </summary>
        public static Func<int, long, long, string> VailTokenError { get; set; }
    }
}
