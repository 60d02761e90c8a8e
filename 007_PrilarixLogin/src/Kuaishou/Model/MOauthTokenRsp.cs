/*
 * Holds the token response parsed from OAuth JSON, plus a status field that the client fills in
 * itself after polling.
 */
namespace Prilarix.Login.Kuaishou.Model
{
    /// <summary>
    /// kuaishou-oauth返回的JSON数据
    /// </summary>
    public class MOauthTokenRsp
    {
        /// <summary>
        /// The string properties start empty instead of null, so code reading a new instance can
        /// test them with IsNullOrEmpty.
        /// </summary>
        public MOauthTokenRsp()
        {
            advertiser_name = string.Empty;
            access_token = string.Empty;
            refresh_token = string.Empty;
            company = string.Empty;
        }

        /// <summary>
        /// 账户id
        /// </summary>
        public long advertiser_id { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string advertiser_name { get; set; }
        /// <summary>
        /// 鉴权token
        /// </summary>
        public string access_token { get; set; }

        public string refresh_token { get; set; }

        public string company { get; set; }

        public int advertiser_role { get; set; }

        /// <summary>
        /// ！内部属性：状态：0-默认状态，1-有效，2-无效
        /// </summary>
        public int status { get; set; }

        public long error { get; set; }
    }
}
