using System;
using QuaveNor.Toutiao;

namespace QuaveNor
{
    /// <summary>
    /// The account's auth in the forms that 008 Toutiao Download calls.
    /// </summary>
    public partial class Auth
    {
        /// <summary>The browser session the account's answers are checked under (none: empty).</summary>
        public string BrowserId { get; set; } = string.Empty;

        /// <summary>
        /// The key of this account's cached answer to a path; the step that asks for it becomes the
        /// account's running step on this thread (its pages are saved under this auth).
        /// </summary>
        public Download.CacheKey GetCacheKey(string urlXmlId)
        {
            Download.t_stepAuth = this;
            return new Download.CacheKey { Key = (int)Plat + "_" + AccountId + "_" + urlXmlId };
        }

        /// <summary>
        /// The address of a path on the Toutiao API host (QuaveNor.Toutiao.Config.ApiHost) with the
        /// query, the page and the page size.
        /// </summary>
        public string GetUrl(string urlXmlId, int type, int page, int pageSize, string query)
        {
            var url = new Uri(new Uri(QuaveNor.Toutiao.Config.ApiHost), urlXmlId).ToString();
            return url + (url.Contains("?") ? "&" : "?") + "data=" + Uri.EscapeDataString(query ?? string.Empty)
                + (page > 0 ? "&page=" + page : string.Empty) + (pageSize > 0 ? "&page_size=" + pageSize : string.Empty);
        }

        /// <summary>
        /// The agent (indirect advertiser) of the account on the platform: the platform's auth
        /// (AuthToutiao) holds no agent, so 0 (none).
        /// </summary>
        public long GetIndirectAdvertiserId(EPlatform plat)
        {
            return 0;
        }
    }
}

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// The account's auth as 008 Toutiao Download hands it to the data methods: (Account)auth
    /// carries the auth, and gives it back where an Auth is taken.
    /// </summary>
    public partial class Account
    {
        Auth m_auth;

        public static explicit operator Account(Auth auth) => new Account { m_auth = auth };

        public static implicit operator Auth(Account account) => account?.m_auth;
    }
}
