using System;

namespace CacheModels
{
    /// <summary>
    /// Cache record shared by both token caches. Despite its name, Username holds the plain source
    /// password, and Value holds the derived token.
    /// </summary>
    internal class CacheEntry
    {
        /// <summary>
        /// 账户名
        /// </summary>
        internal string Key { get; set; }

        /// <summary>
        /// 源密码
        /// </summary>
        internal string Username { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        internal DateTime Timestamp { get; set; }

        /// <summary>
        /// token信息
        /// </summary>
        internal string Value { get; set; }
    }
}
