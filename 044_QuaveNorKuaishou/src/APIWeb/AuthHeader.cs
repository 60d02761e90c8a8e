/*
 * Holds what a web API call needs to identify the caller: an advertiser id, a ph value and a
 * cookie collection.
 */
using System.Net;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 授权document
    /// </summary>
    public class AuthHeader
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AuthHeader()
        {
            // Starts as an empty collection so callers can add cookies at once; a later assignment
            // can still replace it with null.
            cookies = new CookieCollection();
        }
        /// <summary>
        /// 广告账户ID，一般情况下填写zb账户，
        /// 对于廣告合作方來說，則必須填写广告主账户。
        /// 也可以两个都传 ，先判定广告主账户是否赋值，否则取zb账户
        /// </summary>
        public long advertiser_id {get; set;}
        /// <summary>
        /// 代码位ID
        /// </summary>
        public string ph { get; set; }

        public CookieCollection cookies { get; set; }
    }
}
