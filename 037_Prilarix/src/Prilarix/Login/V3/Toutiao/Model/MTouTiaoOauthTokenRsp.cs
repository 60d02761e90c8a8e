/*
 * Token response model whose property names follow the snake_case keys of the payload it mirrors.
 * It carries the advertiser, both tokens and a list of advertiser items. It also has a login
 * status.
 */
using System.Collections.Generic;

namespace Prilarix.Login.V3.Toutiao.Model
{
    public class MTouTiaoOauthTokenRsp
    {
        public string appKey { get; set; }

        /// <summary>
        /// Starts non-null so reading state never needs a null check.
        /// </summary>
        public string state { get; set; } = string.Empty;

        public long advertiser_id { get; set; }

        public string advertiser_name { get; set; }

        public string access_token { get; set; }

        public string refresh_token { get; set; }

        public List<AdvertiserItem> ads { get; set; }

        /// <summary>
        /// Starts at 0 when the payload omits it.
        /// </summary>
        public long error { get; set; } = 0;

        public EUserLoginStatus login_status { get; set; }
    }
}
