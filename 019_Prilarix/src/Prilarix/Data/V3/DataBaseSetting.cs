using System;

namespace Prilarix.Data.V3
{
    /// <summary>
    ///     Database连接参数对象
    /// </summary>
    public class DataBaseSetting
    {
        /// <summary>
        ///     Connection连接字符串
        /// </summary>
        public string Connection { get; set; }

        /// <summary>
        ///     缓存大小
        /// </summary>
        public int CacheSize { get; set; }

        /// <summary>
        ///     缓存过期时间 Second
        /// </summary>
        public int CacheTimeout { get; set; }

        /// <summary>
        /// 缓存过期时间 timeSpan
        /// </summary>
        public TimeSpan CacheTimeSpan { get; set; }


        /// <summary>
        ///     Database连接参数对象构造函数
        /// </summary>
        public DataBaseSetting()
        {
            // Defaults: 100 cache entries, 300-second expiry, and a separate 5-second TimeSpan not
            // derived from CacheTimeout.
            CacheSize = 100;
            CacheTimeout = 300;
            CacheTimeSpan = TimeSpan.FromSeconds(5);
        }
    }
}
