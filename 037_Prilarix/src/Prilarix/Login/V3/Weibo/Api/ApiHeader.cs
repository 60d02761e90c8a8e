/*
 * Holds the advertiser id and access token for a Weibo API call as one serializable pair, filled
 * by the constructor and changeable through internal properties.
 */
using System;
using System.Web;

namespace Prilarix.Login.V3.Weibo.Api
{
    [Serializable]
    class ApiHeader
    {
        internal ApiHeader(long? _advertiserId, string _accesstoken)
        {
            this.AdvertiserId = _advertiserId;
            this.accessToken = _accesstoken;
        }
        /// <summary>
        /// Nullable, so a call without an advertiser keeps null here.
        /// </summary>
        long? advertiserId;
        internal long? AdvertiserId
        {
            get { return advertiserId; }
            set { advertiserId = value; }
        }

        string accessToken;
        internal string AccessToken
        {
            get { return accessToken; }
            set { accessToken = value; }
        }
    }
}
