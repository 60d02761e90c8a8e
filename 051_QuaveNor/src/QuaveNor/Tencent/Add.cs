
/*
 * Sends the manual batch ad-creation request. The Auth overload first resolves a Tencent header
 * and then delegates to the header overload, so both overloads end in the same Config.Post call.
 */
namespace QuaveNor.Tencent
{
    public partial class LocalEndadsmanually
    {
        /// <summary>
        /// 批量创建投放广告-手动搭建
        /// </summary>
        public partial class Add
        {
            
            /// <summary>
            /// 批量创建投放广告-手动搭建
            /// </summary>
            public static Result<Data> Post(Auth auth, Model model)
            {
                QuaveNor.AuthTencent header;
                // If auth yields no Tencent header, nothing is sent and a token-failure result is
                // returned instead.
                if (auth.TryAuthTencent(out header))
                    return Post(header, model);
                return Config.AuthTokenFail<Data>();
            }

            /// <summary>
            /// 批量创建投放广告-手动搭建
            /// </summary>
            public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                return Config.Post<Data>(header, ApiUrl(), model);
            }

        }
    }
}
